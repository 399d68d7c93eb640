/*
 * Holds a UnitChl64Info record as an immutable protobuf message with two required fields: an int32
 * UnitID and a 64-bit unsigned ChlID. It reads and writes the record in the protobuf wire format.
 * Values are set through the nested Builder, which copies the shared default on its first change.
 * ParseFrom methods run input through a new Builder and BuildParsed, while WriteTo and
 * SerializedSize write UnitID, then ChlID, then any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message UnitChl64Info of UnitChl64Info.proto. The descriptor embedded in Proto.UnitChl64Info is damaged and does not parse, so this class
  /// does not load it when first used (only reflection reaches it). Its fields are the names of the accessor
  /// table there, numbered in that order, with the types its callers use (int32 otherwise, as in UnitChlInfo).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UnitChl64Info : pb::GeneratedMessage<UnitChl64Info, UnitChl64Info.Builder> {
    /// <summary>
    /// The shared empty instance that new and cleared builders point at.
    /// </summary>
    private static readonly UnitChl64Info defaultInstance;

    /// <summary>
    /// Sorted ordinally ("ChlID" &lt; "UnitID") for the reader's binary search; index i pairs with
    /// tag i in the next array.
    /// </summary>
    private static readonly string[] _unitChl64InfoFieldNames;

    /// <summary>
    /// Both fields are varints (wire type 0): ChlID is field 2, giving 2*8 = 16, and UnitID is
    /// field 1, giving 8.
    /// </summary>
    private static readonly uint[] _unitChl64InfoFieldTags;

    static UnitChl64Info() {
      defaultInstance = new UnitChl64Info().MakeReadOnly();
      _unitChl64InfoFieldNames = new string[] { "ChlID", "UnitID",  };
      _unitChl64InfoFieldTags = new uint[] { 16, 8,  };
    }

    private UnitChl64Info() { }

    public static UnitChl64Info DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitChl64Info DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UnitChl64Info ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.UnitChl64Info.internal__static_UnitChl64Info__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UnitChl64Info, UnitChl64Info.Builder> InternalFieldAccessors {
      get { return global::Proto.UnitChl64Info.internal__static_UnitChl64Info__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;

    private bool hasChlID;

    /// <summary>
    /// Holds 0 to 2^64−1 and is written as an unsigned varint, so the largest values take 10 bytes.
    /// </summary>
    private ulong chlID_ = 0UL;

    public bool HasChlID {
      get { return hasChlID; }
    }

    /// <summary>
    /// ulong is not a CLS type, hence CLSCompliant(false); code limited to CLS types cannot use
    /// this member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// Both fields are required; a message lacking either fails this check, and BuildParsed in
    /// ParseFrom depends on it.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields go out in field-number order, while names are indexed by sorted position: UnitID uses
    /// field_names[1] and ChlID uses field_names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _unitChl64InfoFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[1], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt64(2, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Example: UnitID = 7 and ChlID = 2^63 give (1 + 1) + (1 + 10) = 13 bytes. ChlID = 127 needs
    /// one value byte, while 128 needs two.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, ChlID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static UnitChl64Info ParseFrom(pb::ByteString data) {
      // Each overload parses through a new builder and BuildParsed, so a missing UnitID or ChlID
      // is rejected.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChl64Info ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms read a varint length first and then only that many bytes.
    /// </summary>
    public static UnitChl64Info ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static UnitChl64Info ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns itself; the builder's flag records that the message must not change.
    /// </summary>
    private UnitChl64Info MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(UnitChl64Info prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UnitChl64Info, UnitChl64Info.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(UnitChl64Info cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private UnitChl64Info result;

      /// <summary>
      /// Copy-on-write: the flag is cleared before MergeFrom(original) because MergeFrom calls back
      /// into this method and would otherwise copy again.
      /// </summary>
      private UnitChl64Info PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitChl64Info original = result;
          result = new UnitChl64Info();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UnitChl64Info MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default, since result may already belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A writable result is copied so the clone and this builder never share one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::UnitChl64Info.Descriptor; }
      }

      public override UnitChl64Info DefaultInstanceForType {
        get { return UnitChl64Info.DefaultInstance; }
      }

      /// <summary>
      /// No required-field check here. Setting the flag forces a copy before any later change, so
      /// the returned message stays fixed.
      /// </summary>
      public override UnitChl64Info BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UnitChl64Info) {
          return MergeFrom((UnitChl64Info) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(UnitChl64Info other) {
        // Merging the shared default is a no-op, so it returns before a copy is made.
        if (other == UnitChl64Info.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite ours; for example, merging {ChlID=9} into
        // {UnitID=2, ChlID=4} gives {UnitID=2, ChlID=9}.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the input ends or an end-group tag; if a field repeats, its last value is
      /// kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Named input is mapped to tags through the sorted arrays, for example "UnitID" at index
          // 1 becomes 8; unknown names are stored as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitChl64InfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitChl64InfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 is never valid, so parsing stops with an error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group; unknown fields
              // are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept in a set seeded from the existing UnknownFields, so earlier
              // unknown fields survive.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              // Read as unsigned, with no sign handling, so a value with its top bit set, such as
              // 2^63, comes back unchanged.
              result.hasChlID = input.ReadUInt64(ref result.chlID_);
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

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public ulong ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChlID(ulong value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      /// <summary>
      /// Both the flag and the value go back to their defaults, so ChlID reads 0 again.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
