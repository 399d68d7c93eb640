/*
 * Holds one immutable LightenUnitChl record with three required fields and converts it to and from
 * protobuf binary form. UnitID is a signed 32-bit varint, while ChlID and Lighten are unsigned
 * 64-bit varints. A nested Builder begins over the shared DefaultInstance, copies it on the first
 * change through PrepareBuilder, and after BuildPartial shares the built object until the next
 * change copies again. The Builder's stream MergeFrom maps wire tags, or field names via a sorted
 * lookup, onto the fields and keeps unrecognized ones. WriteTo emits only set fields after caching
 * the size, and IsInitialized holds only when all three are set.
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
  /// Message LightenUnitChl of ProtocLighten81.proto (BTSCS.Proto.ProtocLighten81), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class LightenUnitChl : pb::GeneratedMessage<LightenUnitChl, LightenUnitChl.Builder> {
    /// <summary>
    /// Shared empty message with all flags false and all values 0, so it never satisfies
    /// IsInitialized. Builders and Clear start from it.
    /// </summary>
    private static readonly LightenUnitChl defaultInstance;

    /// <summary>
    /// Names sorted ordinally for the binary search in the stream MergeFrom. WriteTo indexes this
    /// array, so UnitID is 2, ChlID 0 and Lighten 1, and inserting a name shifts those indexes.
    /// </summary>
    private static readonly string[] _lightenUnitChlFieldNames;

    /// <summary>
    /// Tags parallel to the names, all varint (wire type 0): ChlID 2&lt;&lt;3 = 16, Lighten
    /// 3&lt;&lt;3 = 24 and UnitID 1&lt;&lt;3 = 8.
    /// </summary>
    private static readonly uint[] _lightenUnitChlFieldTags;

    static LightenUnitChl() {
      defaultInstance = new LightenUnitChl().MakeReadOnly();
      _lightenUnitChlFieldNames = new string[] { "ChlID", "Lighten", "UnitID",  };
      _lightenUnitChlFieldTags = new uint[] { 16, 24, 8,  };
      // The result is discarded. Touching ProtocLighten81.Descriptor runs that class's static
      // initialization, which Descriptor and InternalFieldAccessors read from.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocLighten81.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only through DefaultInstance, the Builder or ParseFrom.
    /// </summary>
    private LightenUnitChl() { }

    public static LightenUnitChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override LightenUnitChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override LightenUnitChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_LightenUnitChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<LightenUnitChl, LightenUnitChl.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_LightenUnitChl__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so a UnitID of 0 that was set still counts as
    /// present.
    /// </summary>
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
    /// An unsigned 64-bit value, so the full range up to ulong.MaxValue round-trips; on the wire it
    /// takes 1 to 10 varint bytes.
    /// </summary>
    private ulong chlID_ = 0UL;

    public bool HasChlID {
      get { return hasChlID; }
    }

    [global::System.CLSCompliant(false)]
    public ulong ChlID {
      get { return chlID_; }
    }

    public const int LightenFieldNumber = 3;

    private bool hasLighten;

    private ulong lighten_ = 0UL;

    public bool HasLighten {
      get { return hasLighten; }
    }

    [global::System.CLSCompliant(false)]
    public ulong Lighten {
      get { return lighten_; }
    }

    /// <summary>
    /// Returns false at the first missing field, so all three flags must be true.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        if (!hasLighten) return false;
        return true;
      }
    }

    /// <summary>
    /// Writes UnitID, ChlID and Lighten in field-number order, skipping unset ones, then the
    /// unknown fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _lightenUnitChlFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteUInt64(2, field_names[0], ChlID);
      }
      if (hasLighten) {
        output.WriteUInt64(3, field_names[1], Lighten);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the cached size as not computed yet.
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
    /// Sums tag and value bytes for each set field plus the unknown fields, then caches the result.
    /// UnitID 5 costs 2 bytes, while UnitID -1 costs 11 because negative int32 values are
    /// sign-extended to ten varint bytes. ChlID 300 costs 3 and Lighten at ulong.MaxValue costs 11.
    /// With all three below 128 the total is 6.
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
      if (hasLighten) {
        size += pb::CodedOutputStream.ComputeUInt64Size(3, Lighten);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload fills a fresh builder over DefaultInstance and ends with
    /// BuildParsed.
    /// </summary>
    public static LightenUnitChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static LightenUnitChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so messages can be read one after
    /// another from one stream.
    /// </summary>
    public static LightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static LightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Hands back the same object; the builder's resultIsReadOnly flag, not the message, records
    /// that it must not be changed.
    /// </summary>
    private LightenUnitChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(LightenUnitChl prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<LightenUnitChl, LightenUnitChl.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Read-only over the shared default, so the first setter makes a private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps an existing message without copying it; the first change copies it through
      /// PrepareBuilder.
      /// </summary>
      internal Builder(LightenUnitChl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private LightenUnitChl result;

      /// <summary>
      /// When result may be shared, it is swapped for a new instance and the old values are merged
      /// in. The flag is cleared before MergeFrom, whose setters call back into PrepareBuilder;
      /// leaving it true would make those calls copy again without end.
      /// </summary>
      private LightenUnitChl PrepareBuilder() {
        if (resultIsReadOnly) {
          LightenUnitChl original = result;
          result = new LightenUnitChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override LightenUnitChl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instead of clearing each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing; a
      /// writable one is copied so later changes stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.LightenUnitChl.Descriptor; }
      }

      public override LightenUnitChl DefaultInstanceForType {
        get { return LightenUnitChl.DefaultInstance; }
      }

      /// <summary>
      /// Returns without checking IsInitialized, so a message missing UnitID, ChlID or Lighten can
      /// come out of here.
      /// </summary>
      public override LightenUnitChl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type is handed to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is LightenUnitChl) {
          return MergeFrom((LightenUnitChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields other has set; fields other lacks keep this builder's values.
      /// Example: a builder with UnitID 4 merged with an other that has only Lighten 9 holds UnitID
      /// 4 and Lighten 9. Unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(LightenUnitChl other) {
        if (other == LightenUnitChl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasLighten) {
          Lighten = other.Lighten;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end, writing known fields straight into result after
      /// PrepareBuilder has made it writable. A repeated field ends with its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names the field instead of giving its number reports tag 0. The name is
          // looked up in the sorted array and turned into its tag, or kept as unknown if absent.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_lightenUnitChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _lightenUnitChlFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Built lazily and seeded with existing unknown fields so none are lost.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid key, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; unknown fields
              // are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Undeclared tags are kept as unknown fields so WriteTo can emit them again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadInt32 writes unitID_ by reference, and its return value becomes hasUnitID.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              // Field 2 with wire type 0; the varint is read as an unsigned 64-bit value.
              result.hasChlID = input.ReadUInt64(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasLighten = input.ReadUInt64(ref result.lighten_);
              break;
            }
          }
        }

        // UnknownFields is replaced only when this call met any.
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

      /// <summary>
      /// PrepareBuilder comes first so the setter never changes a message that is already shared.
      /// </summary>
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      /// <summary>
      /// Clears flag and value together; IsInitialized is false until UnitID is set again.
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
      /// Once ChlID is cleared, IsInitialized reports false and WriteTo omits the field.
      /// </summary>
      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0UL;
        return this;
      }

      public bool HasLighten {
        get { return result.hasLighten; }
      }

      [global::System.CLSCompliant(false)]
      public ulong Lighten {
        get { return result.Lighten; }
        set { SetLighten(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLighten(ulong value) {
        PrepareBuilder();
        result.hasLighten = true;
        result.lighten_ = value;
        return this;
      }

      /// <summary>
      /// Clearing Lighten also makes the message fail IsInitialized until it is set again.
      /// </summary>
      public Builder ClearLighten() {
        PrepareBuilder();
        result.hasLighten = false;
        result.lighten_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
