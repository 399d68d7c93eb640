/*
 * Holds a message with three optional unsigned integers, UnitID and ChlID (32-bit) and InsertTime
 * (64-bit), and converts it to and from the protocol buffer wire format. The nested Builder shares
 * an immutable instance until its first change and then copies it, and BuildPartial marks the
 * instance shared again. Parsing reads varint fields straight into the instance under construction
 * and sets each has-flag from the read result. Writing emits only fields whose has-flag is set,
 * after caching the size. A field explicitly set to 0 is still written, because presence is
 * tracked by the flags and not by the value.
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
  /// Message TProtoParal83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoParal83 : pb::GeneratedMessage<TProtoParal83, TProtoParal83.Builder>, ProtoInterface {
    private static readonly TProtoParal83 defaultInstance;

    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom; WriteTo indexes by this order, so
    /// UnitID is index 2 and ChlID index 0.
    /// </summary>
    private static readonly string[] _tProtoParal83FieldNames;

    /// <summary>
    /// Parallel to the names: field number times 8 plus wire type 0 (varint), e.g. UnitID is field
    /// 1, giving tag 8, and InsertTime is field 3, giving 24.
    /// </summary>
    private static readonly uint[] _tProtoParal83FieldTags;

    static TProtoParal83() {
      defaultInstance = new TProtoParal83().MakeReadOnly();
      _tProtoParal83FieldNames = new string[] { "ChlID", "InsertTime", "UnitID",  };
      _tProtoParal83FieldTags = new uint[] { 16, 24, 8,  };
      // Reading DevInfo83's descriptor runs its static initializer, so Descriptor and
      // InternalFieldAccessors are ready before first use.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    private TProtoParal83() { }

    public static TProtoParal83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoParal83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoParal83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoParal83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoParal83, TProtoParal83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TProtoParal83__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    private bool hasUnitID;

    /// <summary>
    /// 0 is both the initial value and what ClearUnitID restores; hasUnitID distinguishes an
    /// explicit 0 from an unset field.
    /// </summary>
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

    public const int InsertTimeFieldNumber = 3;

    private bool hasInsertTime;

    private ulong insertTime_ = 0UL;

    public bool HasInsertTime {
      get { return hasInsertTime; }
    }

    [global::System.CLSCompliant(false)]
    public ulong InsertTime {
      get { return insertTime_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes UnitID, ChlID and InsertTime in field-number order, each only if flagged present,
    /// then any preserved unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoParal83FieldNames;
      if (hasUnitID) {
        output.WriteUInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt32(2, field_names[0], ChlID);
      }
      if (hasInsertTime) {
        output.WriteUInt64(3, field_names[1], InsertTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; once stored it is never reset.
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
    /// Each set field adds one tag byte plus its varint length; e.g. UnitID = 5 and ChlID = 300
    /// give 2 + 3 = 5 bytes, since 300 needs two varint bytes. An InsertTime near the top of the
    /// ulong range takes 10 varint bytes.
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
      if (hasInsertTime) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, InsertTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload creates a fresh Builder, merges the input into it and returns BuildParsed's
    /// message.
    /// </summary>
    public static TProtoParal83 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoParal83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoParal83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoParal83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoParal83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoParal83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoParal83, TProtoParal83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoParal83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoParal83 result;

      /// <summary>
      /// Copy-on-write step: the flag is cleared before merging the old values into the new
      /// instance, so the nested MergeFrom does not copy a second time.
      /// </summary>
      private TProtoParal83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoParal83 original = result;
          result = new TProtoParal83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoParal83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoParal83.Descriptor; }
      }

      public override TProtoParal83 DefaultInstanceForType {
        get { return TProtoParal83.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared and returns it; later setters on this builder copy first, so the
      /// returned message never changes.
      /// </summary>
      public override TProtoParal83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoParal83) {
          return MergeFrom((TProtoParal83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Values present in other overwrite the current ones through the setters, and absent ones
      /// leave the current values as they are. The default instance is skipped by reference.
      /// </summary>
      public override Builder MergeFrom(TProtoParal83 other) {
        if (other == TProtoParal83.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasInsertTime) {
          InsertTime = other.InsertTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Same reading loop as other messages: a name such as "ChlID" is binary-searched to index 0
      /// and mapped to tag 16. Unrecognised input is kept as unknown fields, and an end-group tag
      /// returns early.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoParal83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoParal83FieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              // ReadUInt32 writes into the field through ref and returns whether a value was read,
              // which becomes the has-flag; a repeated field 1 simply overwrites the earlier
              // value.
              result.hasUnitID = input.ReadUInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 24: {
              // InsertTime is read as a 64-bit varint under tag 24, the same way.
              result.hasInsertTime = input.ReadUInt64(ref result.insertTime_);
              break;
            }
          }
        }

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
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 and clears the flag, so the field is omitted from output.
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

      public bool HasInsertTime {
        get { return result.hasInsertTime; }
      }

      [global::System.CLSCompliant(false)]
      public ulong InsertTime {
        get { return result.InsertTime; }
        set { SetInsertTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetInsertTime(ulong value) {
        PrepareBuilder();
        result.hasInsertTime = true;
        result.insertTime_ = value;
        return this;
      }

      /// <summary>
      /// Resets InsertTime to 0 and clears its flag, removing field 3 from output.
      /// </summary>
      public Builder ClearInsertTime() {
        PrepareBuilder();
        result.hasInsertTime = false;
        result.insertTime_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
