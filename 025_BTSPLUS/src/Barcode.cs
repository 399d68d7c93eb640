/*
 * Holds one barcode record: three required fields (two integer ids and the barcode bytes) and
 * three optional ones (two byte fields and a double). Messages are read-only; a nested Builder
 * shares a read-only instance until its first edit, then copies it. Parsing runs through
 * Builder.MergeFrom then BuildParsed, and writing emits fields 1 to 6 in number order after fixing
 * the cached size. The class sits in the global namespace, while its schema descriptor and
 * accessor table live in the Proto.Barcode holder.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message Barcode of Barcode.proto (Proto.Barcode), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class Barcode : pb::GeneratedMessage<Barcode, Barcode.Builder> {
    /// <summary>
    /// Empty read-only instance that new builders share and that MergeFrom skips as a source.
    /// </summary>
    private static readonly Barcode defaultInstance;

    private static readonly string[] _barcodeFieldNames;

    private static readonly uint[] _barcodeFieldTags;

    static Barcode() {
      defaultInstance = new Barcode().MakeReadOnly();
      // Sorted ordinally for the BinarySearch in MergeFrom; "Barcode" comes before "BatteryMass"
      // because 'r' sorts before 't'.
      _barcodeFieldNames = new string[] { "Barcode", "BatteryMass", "ChlID", "Creator", "Remark", "UnitID",  };
      // Paired by index with the names: Barcode 3*8+2=26, BatteryMass 6*8+1=49 (fixed 64-bit),
      // ChlID 2*8+0=16, Creator 5*8+2=42, Remark 4*8+2=34, UnitID 1*8+0=8.
      _barcodeFieldTags = new uint[] { 26, 49, 16, 42, 34, 8,  };
      // Touching Proto.Barcode.Descriptor runs that holder's static constructor, so the descriptor
      // fields read by Descriptor and InternalFieldAccessors are set first.
      object.ReferenceEquals(global::Proto.Barcode.Descriptor, null);
    }

    private Barcode() { }

    public static Barcode DefaultInstance {
      get { return defaultInstance; }
    }

    public override Barcode DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override Barcode ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Resolves to the Proto.Barcode holder class, not this message class of the same short name.
      get { return global::Proto.Barcode.internal__static_Barcode__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<Barcode, Barcode.Builder> InternalFieldAccessors {
      get { return global::Proto.Barcode.internal__static_Barcode__FieldAccessorTable; }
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

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    /// <summary>
    /// The trailing underscore keeps the field's name apart from the enclosing class name Barcode,
    /// which C# does not allow a member to share.
    /// </summary>
    public const int Barcode_FieldNumber = 3;

    private bool hasBarcode_;

    /// <summary>
    /// Payload is raw bytes with no text encoding applied; callers convert it themselves.
    /// </summary>
    private pb::ByteString barcode__ = pb::ByteString.Empty;

    public bool HasBarcode_ {
      get { return hasBarcode_; }
    }

    public pb::ByteString Barcode_ {
      get { return barcode__; }
    }

    public const int RemarkFieldNumber = 4;

    private bool hasRemark;

    private pb::ByteString remark_ = pb::ByteString.Empty;

    public bool HasRemark {
      get { return hasRemark; }
    }

    public pb::ByteString Remark {
      get { return remark_; }
    }

    public const int CreatorFieldNumber = 5;

    private bool hasCreator;

    private pb::ByteString creator_ = pb::ByteString.Empty;

    public bool HasCreator {
      get { return hasCreator; }
    }

    public pb::ByteString Creator {
      get { return creator_; }
    }

    public const int BatteryMassFieldNumber = 6;

    private bool hasBatteryMass;

    /// <summary>
    /// Stored as a double and sent as a fixed eight-byte value, so the size of field 6 is always 1
    /// + 8 = 9 bytes when present.
    /// </summary>
    private double batteryMass_ = 0D;

    public bool HasBatteryMass {
      get { return hasBatteryMass; }
    }

    public double BatteryMass {
      get { return batteryMass_; }
    }

    /// <summary>
    /// UnitID, ChlID and Barcode_ must all be set; the build and parse paths rely on this check, so
    /// a record missing any of them is not complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        if (!hasBarcode_) return false;
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing; the written bytes don't depend on it, but later
      // SerializedSize reads reuse it.
      CalcSerializedSize();
      string[] field_names = _barcodeFieldNames;
      if (hasUnitID) {
        // Index 5 is UnitID's slot in the sorted name array; each write pairs the field number
        // with its name slot.
        output.WriteInt32(1, field_names[5], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[2], ChlID);
      }
      if (hasBarcode_) {
        output.WriteBytes(3, field_names[0], Barcode_);
      }
      if (hasRemark) {
        output.WriteBytes(4, field_names[4], Remark);
      }
      if (hasCreator) {
        output.WriteBytes(5, field_names[3], Creator);
      }
      if (hasBatteryMass) {
        output.WriteDouble(6, field_names[1], BatteryMass);
      }
      // Unknown fields kept from parsing are appended after the known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; a built message doesn't change, so the cached total stays
    /// correct.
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
      if (hasUnitID) {
        // Int32 values go out as varints, with negatives sign-extended: UnitID = 1 costs 1 + 1 = 2
        // bytes, UnitID = -1 costs 1 + 10 = 11.
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ChlID);
      }
      if (hasBarcode_) {
        // Length-delimited: a 12-byte barcode costs 1 tag byte + 1 length byte + 12 = 14.
        size += pb::CodedOutputStream.ComputeBytesSize(3, Barcode_);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, Remark);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, Creator);
      }
      if (hasBatteryMass) {
        size += pb::CodedOutputStream.ComputeDoubleSize(6, BatteryMass);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static Barcode ParseFrom(pb::ByteString data) {
      // Each overload merges into a fresh Builder and finishes with BuildParsed, which checks the
      // required fields.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Barcode ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Barcode ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static Barcode ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static Barcode ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Barcode ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Barcode ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static Barcode ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static Barcode ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix, then exactly one message of that many bytes.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static Barcode ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// With no repeated fields there is nothing to freeze.
    /// </summary>
    private Barcode MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(Barcode prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<Barcode, Barcode.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default; PrepareBuilder copies on the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(Barcode cloneFrom) {
        // Shares the source read-only; used by ToBuilder and Clone.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private Barcode result;

      /// <summary>
      /// Copy-on-write guard that every setter and clearer calls before touching result.
      /// </summary>
      private Barcode PrepareBuilder() {
        if (resultIsReadOnly) {
          Barcode original = result;
          result = new Barcode();
          // Cleared before MergeFrom, because MergeFrom calls PrepareBuilder and would otherwise
          // loop back into another copy.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override Barcode MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is safe to share again; an editable one is copied so the builders stay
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
        // Refers to this message class's static Descriptor, which in turn reads the Proto.Barcode
        // holder.
        get { return global::Barcode.Descriptor; }
      }

      public override Barcode DefaultInstanceForType {
        get { return Barcode.DefaultInstance; }
      }

      /// <summary>
      /// BuildPartial does not check the required fields; marking result read-only makes later
      /// edits start from a copy.
      /// </summary>
      public override Barcode BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is Barcode) {
          return MergeFrom((Barcode) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(Barcode other) {
        // Merging the default changes nothing, so the copy is skipped.
        if (other == Barcode.DefaultInstance) return this;
        PrepareBuilder();
        // Each field present in other overwrites the current value through its setter; absent
        // fields leave current values as they are.
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasBarcode_) {
          Barcode_ = other.Barcode_;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasBatteryMass) {
          BatteryMass = other.BatteryMass;
        }
        // Unknown fields are combined, not replaced.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears; known tags store directly
      /// into result, and anything else is kept in a lazily created unknown-field builder.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed reader: a known name becomes its wire
          // tag, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_barcodeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _barcodeFieldTags[field_ordinal];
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
              // Zero is never a valid wire tag.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; pending unknown
              // fields are kept first.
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
              // The Read call's boolean return becomes the presence flag.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 26: {
              result.hasBarcode_ = input.ReadBytes(ref result.barcode__);
              break;
            }
            case 34: {
              result.hasRemark = input.ReadBytes(ref result.remark_);
              break;
            }
            case 42: {
              result.hasCreator = input.ReadBytes(ref result.creator_);
              break;
            }
            case 49: {
              // Tag 49 only: the same field number with another wire type goes to the unknown
              // fields.
              result.hasBatteryMass = input.ReadDouble(ref result.batteryMass_);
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

      /// <summary>
      /// Integer setters need no null check; the value is stored and flagged present.
      /// </summary>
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

      public bool HasBarcode_ {
        get { return result.hasBarcode_; }
      }

      public pb::ByteString Barcode_ {
        get { return result.Barcode_; }
        set { SetBarcode_(value); }
      }

      public Builder SetBarcode_(pb::ByteString value) {
        // Null is refused before any copy is made; call ClearBarcode_ to unset the field instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBarcode_ = true;
        result.barcode__ = value;
        return this;
      }

      public Builder ClearBarcode_() {
        // After clearing, IsInitialized is false again until Barcode_ is set.
        PrepareBuilder();
        result.hasBarcode_ = false;
        result.barcode__ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public pb::ByteString Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      public Builder SetRemark(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public pb::ByteString Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      public Builder SetCreator(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = pb::ByteString.Empty;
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
        // Any double is accepted, including NaN and infinities, and written as is.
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
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
