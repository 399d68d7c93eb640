/*
 * Holds an immutable message with three optional unsigned fields (ProjType, Fix, StatusType) and a
 * repeated unsigned list StatusIDs, using the Google.ProtocolBuffers runtime. A nested Builder
 * starts from the shared read-only default instance and copies it on the first change, so a
 * message is never altered after it is handed out. Every ParseFrom overload fills a Builder
 * through MergeFrom, which maps each wire tag onto a field, and then seals the result with
 * BuildParsed. WriteTo and CalcSerializedSize visit the same fields in field-number order. Each
 * scalar carries a has-flag, so a field set to 0 stays distinct from an absent one.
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
  /// Message TAutoPlcMapStatus of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAutoPlcMapStatus : pb::GeneratedMessage<TAutoPlcMapStatus, TAutoPlcMapStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, sealed in the static constructor. Builders start from it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TAutoPlcMapStatus defaultInstance;

    /// <summary>
    /// Names are sorted in ordinal order so MergeFrom can binary-search them. WriteTo picks names
    /// by index in this same order, so ProjType is index 1 and Fix is index 0.
    /// </summary>
    private static readonly string[] _tAutoPlcMapStatusFieldNames;

    /// <summary>
    /// Wire tags run parallel to the names. Each tag is the field number shifted left three bits,
    /// plus wire type 0: StatusIDs is 4 &lt;&lt; 3 = 32 and Fix is 2 &lt;&lt; 3 = 16.
    /// </summary>
    private static readonly uint[] _tAutoPlcMapStatusFieldTags;

    static TAutoPlcMapStatus() {
      defaultInstance = new TAutoPlcMapStatus().MakeReadOnly();
      _tAutoPlcMapStatusFieldNames = new string[] { "Fix", "ProjType", "StatusIDs", "StatusType",  };
      _tAutoPlcMapStatusFieldTags = new uint[] { 16, 8, 32, 24,  };
      // Reading ThermostatMap.Descriptor runs that class's static initialization, so the
      // descriptor and accessor table returned by Descriptor and InternalFieldAccessors exist. The
      // comparison result itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.
    /// </summary>
    private TAutoPlcMapStatus() { }

    public static TAutoPlcMapStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAutoPlcMapStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAutoPlcMapStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcMapStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAutoPlcMapStatus, TAutoPlcMapStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcMapStatus__FieldAccessorTable; }
    }

    public const int ProjTypeFieldNumber = 1;

    private bool hasProjType;

    private uint projType_ = 0;

    public bool HasProjType {
      get { return hasProjType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProjType {
      get { return projType_; }
    }

    public const int FixFieldNumber = 2;

    private bool hasFix;

    private uint fix_ = 0;

    public bool HasFix {
      get { return hasFix; }
    }

    [global::System.CLSCompliant(false)]
    public uint Fix {
      get { return fix_; }
    }

    public const int StatusTypeFieldNumber = 3;

    private bool hasStatusType;

    private uint statusType_ = 0;

    public bool HasStatusType {
      get { return hasStatusType; }
    }

    [global::System.CLSCompliant(false)]
    public uint StatusType {
      get { return statusType_; }
    }

    public const int StatusIDsFieldNumber = 4;

    /// <summary>
    /// Stays mutable while a Builder owns the message; MakeReadOnly freezes it once the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<uint> statusIDs_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> StatusIDsList {
      // Returns a read-only view, so callers of a built message cannot change the list.
      get { return pbc::Lists.AsReadOnly(statusIDs_); }
    }

    public int StatusIDsCount {
      get { return statusIDs_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetStatusIDs(int index) {
      return statusIDs_[index];
    }

    /// <summary>
    /// Always true because no field is required, so building or parsing never fails over a missing
    /// field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Runs first so the memoized size is filled before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tAutoPlcMapStatusFieldNames;
      // Only fields whose has-flag is set are written, in field-number order. A field explicitly
      // set to 0 is still written.
      if (hasProjType) {
        output.WriteUInt32(1, field_names[1], ProjType);
      }
      if (hasFix) {
        output.WriteUInt32(2, field_names[0], Fix);
      }
      if (hasStatusType) {
        output.WriteUInt32(3, field_names[3], StatusType);
      }
      // Each ID is written with its own tag 32. An empty list writes nothing.
      if (statusIDs_.Count > 0) {
        output.WriteUInt32Array(4, field_names[2], statusIDs_);
      }
      // Unknown fields kept from parsing are written back after the known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once it is set, every later call reuses it.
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
    /// Sums the encoded bytes of every present field plus the unknown fields, then stores the
    /// total. For example, ProjType = 1 costs 2 bytes (one tag byte, one value byte), while
    /// ProjType = 300 costs 3 bytes because 300 needs two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasProjType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProjType);
      }
      if (hasFix) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Fix);
      }
      if (hasStatusType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, StatusType);
      }
      {
        // Each ID costs its varint bytes plus one tag byte, since tag 32 fits in one byte. IDs 5
        // and 300 give 1 + 2 = 3 data bytes plus 2 tag bytes, 5 bytes in total.
        int dataSize = 0;
        foreach (uint element in StatusIDsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * statusIDs_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder and seals it with BuildParsed. A zero tag in
    /// the input makes MergeFrom throw InvalidProtocolBufferException.
    /// </summary>
    public static TAutoPlcMapStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so several messages can follow one another on a single stream.
    /// </summary>
    public static TAutoPlcMapStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAutoPlcMapStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so later Builder calls cannot change a message that has been handed out.
    /// The scalar fields have no public setter on the message itself.
    /// </summary>
    private TAutoPlcMapStatus MakeReadOnly() {
      statusIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAutoPlcMapStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAutoPlcMapStatus, TAutoPlcMapStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the default instance, marked read-only, so no copy is made until a setter runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAutoPlcMapStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default instance, a prototype or an already built
      /// message). Every mutating call must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TAutoPlcMapStatus result;

      /// <summary>
      /// Copy-on-write: swaps in a fresh message and merges the old one into it. The flag is
      /// cleared before MergeFrom because MergeFrom calls PrepareBuilder itself and would otherwise
      /// copy again without end.
      /// </summary>
      private TAutoPlcMapStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TAutoPlcMapStatus original = result;
          result = new TAutoPlcMapStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAutoPlcMapStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the default instance instead of clearing fields in
      /// place.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied, so the two builders
      /// never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAutoPlcMapStatus.Descriptor; }
      }

      public override TAutoPlcMapStatus DefaultInstanceForType {
        get { return TAutoPlcMapStatus.DefaultInstance; }
      }

      /// <summary>
      /// Seals and returns result, then keeps it marked read-only. A later change therefore copies
      /// it rather than altering the returned message.
      /// </summary>
      public override TAutoPlcMapStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAutoPlcMapStatus) {
          return MergeFrom((TAutoPlcMapStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars set in other overwrite this builder's values. StatusIDs are appended, so merging
      /// the same message twice duplicates its IDs. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(TAutoPlcMapStatus other) {
        if (other == TAutoPlcMapStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProjType) {
          ProjType = other.ProjType;
        }
        if (other.HasFix) {
          Fix = other.Fix;
        }
        if (other.HasStatusType) {
          StatusType = other.StatusType;
        }
        if (other.statusIDs_.Count != 0) {
          result.statusIDs_.Add(other.statusIDs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag closes this message. Each known field
      /// is stored, and everything else is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from readers that identify fields by name. The
          // name is looked up and replaced by its wire tag, or kept as an unknown field if it is
          // not listed.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAutoPlcMapStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAutoPlcMapStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Reached when this message is read as a group: the end tag closes it, so pending
              // unknown fields are saved before returning.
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
              // ReadUInt32 returns whether a value was read, and that result becomes the has-flag.
              result.hasProjType = input.ReadUInt32(ref result.projType_);
              break;
            }
            case 16: {
              result.hasFix = input.ReadUInt32(ref result.fix_);
              break;
            }
            case 24: {
              result.hasStatusType = input.ReadUInt32(ref result.statusType_);
              break;
            }
            // 34 is field 4 with wire type 2 (4 << 3 | 2), the packed form. Both the packed and
            // unpacked forms add to the same list.
            case 34:
            case 32: {
              input.ReadUInt32Array(tag, field_name, result.statusIDs_);
              break;
            }
          }
        }

        // Unknown fields are built once, at the end, from the builder created at the first unknown
        // tag.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasProjType {
        get { return result.hasProjType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProjType {
        get { return result.ProjType; }
        set { SetProjType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProjType(uint value) {
        // Copies a shared result first, then sets the value and its has-flag together.
        PrepareBuilder();
        result.hasProjType = true;
        result.projType_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and resets the value to 0, so WriteTo no longer writes the field.
      /// </summary>
      public Builder ClearProjType() {
        PrepareBuilder();
        result.hasProjType = false;
        result.projType_ = 0;
        return this;
      }

      public bool HasFix {
        get { return result.hasFix; }
      }

      [global::System.CLSCompliant(false)]
      public uint Fix {
        get { return result.Fix; }
        set { SetFix(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFix(uint value) {
        PrepareBuilder();
        result.hasFix = true;
        result.fix_ = value;
        return this;
      }

      public Builder ClearFix() {
        PrepareBuilder();
        result.hasFix = false;
        result.fix_ = 0;
        return this;
      }

      public bool HasStatusType {
        get { return result.hasStatusType; }
      }

      [global::System.CLSCompliant(false)]
      public uint StatusType {
        get { return result.StatusType; }
        set { SetStatusType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatusType(uint value) {
        PrepareBuilder();
        result.hasStatusType = true;
        result.statusType_ = value;
        return this;
      }

      public Builder ClearStatusType() {
        PrepareBuilder();
        result.hasStatusType = false;
        result.statusType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> StatusIDsList {
        // Returns the live list of the private copy, so changes made through it go straight into
        // the message being built.
        get { return PrepareBuilder().statusIDs_; }
      }

      public int StatusIDsCount {
        get { return result.StatusIDsCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetStatusIDs(int index) {
        return result.GetStatusIDs(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatusIDs(int index, uint value) {
        PrepareBuilder();
        result.statusIDs_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddStatusIDs(uint value) {
        PrepareBuilder();
        result.statusIDs_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeStatusIDs(scg::IEnumerable<uint> values) {
        // Appends all values in order after any existing IDs.
        PrepareBuilder();
        result.statusIDs_.Add(values);
        return this;
      }

      public Builder ClearStatusIDs() {
        PrepareBuilder();
        result.statusIDs_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
