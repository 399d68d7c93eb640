/*
 * Defines an immutable protocol buffer message on the Google.ProtocolBuffers runtime, with three
 * optional unsigned fields (DevType, Fix, StatusType) and one repeated unsigned list (DevIDs),
 * together with its Builder. A Builder starts from a shared read-only instance and copies it on
 * its first change through PrepareBuilder. BuildPartial freezes the result, so a message that has
 * been built never changes afterwards. Parsing runs through Builder.MergeFrom, which maps wire
 * tags to fields and keeps any fields it does not recognize. WriteTo and CalcSerializedSize visit
 * the fields in field-number order, and the size is cached once it has been computed.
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
  /// Message TExternalDev of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TExternalDev : pb::GeneratedMessage<TExternalDev, TExternalDev.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only message. DefaultInstance returns it, and new or cleared builders
    /// start from it.
    /// </summary>
    private static readonly TExternalDev defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, so that MergeFrom can binary-search them. A name's index
    /// also selects its tag in _tExternalDevFieldTags and its name argument in WriteTo.
    /// </summary>
    private static readonly string[] _tExternalDevFieldNames;

    /// <summary>
    /// Wire tags parallel to the sorted names; each tag is the field number times 8 plus the wire
    /// type. For example, DevIDs is field 2 as a varint, giving 16, and Fix is field 3, giving 24.
    /// </summary>
    private static readonly uint[] _tExternalDevFieldTags;

    static TExternalDev() {
      // MakeReadOnly freezes the empty DevIDs list, so the shared default cannot be altered
      // through it.
      defaultInstance = new TExternalDev().MakeReadOnly();
      _tExternalDevFieldNames = new string[] { "DevIDs", "DevType", "Fix", "StatusType",  };
      _tExternalDevFieldTags = new uint[] { 16, 8, 24, 32,  };
      // Reads ThermostatMap.Descriptor only so that ThermostatMap's static initialization runs;
      // the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TExternalDev() { }

    public static TExternalDev DefaultInstance {
      get { return defaultInstance; }
    }

    public override TExternalDev DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TExternalDev ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDev__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TExternalDev, TExternalDev.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDev__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by the Builder setter or when parsing reads the field. A value explicitly
    /// set to 0 is therefore still written, while an unset field is skipped.
    /// </summary>
    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int DevIDsFieldNumber = 2;

    /// <summary>
    /// Repeated DevIDs values. An empty list means there are none, and nothing is written for field
    /// 2. Callers see it only through the read-only DevIDsList wrapper or by index through
    /// GetDevIDs.
    /// </summary>
    private pbc::PopsicleList<uint> devIDs_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> DevIDsList {
      get { return pbc::Lists.AsReadOnly(devIDs_); }
    }

    public int DevIDsCount {
      get { return devIDs_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetDevIDs(int index) {
      return devIDs_[index];
    }

    public const int FixFieldNumber = 3;

    private bool hasFix;

    private uint fix_ = 0;

    public bool HasFix {
      get { return hasFix; }
    }

    [global::System.CLSCompliant(false)]
    public uint Fix {
      get { return fix_; }
    }

    public const int StatusTypeFieldNumber = 4;

    private bool hasStatusType;

    private uint statusType_ = 0;

    public bool HasStatusType {
      get { return hasStatusType; }
    }

    [global::System.CLSCompliant(false)]
    public uint StatusType {
      get { return statusType_; }
    }

    /// <summary>
    /// Always true, because no field here is required, so any mix of set and unset fields is valid.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written, so SerializedSize is ready for later
      // callers.
      CalcSerializedSize();
      // Names are indexed by sorted position, not by field number: index 1 is DevType, 0 is
      // DevIDs, 2 is Fix and 3 is StatusType.
      string[] field_names = _tExternalDevFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (devIDs_.Count > 0) {
        output.WriteUInt32Array(2, field_names[0], devIDs_);
      }
      if (hasFix) {
        output.WriteUInt32(3, field_names[2], Fix);
      }
      if (hasStatusType) {
        output.WriteUInt32(4, field_names[3], StatusType);
      }
      // Unrecognized fields kept from parsing are written back after the known ones, so they
      // survive a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Measuring only once is sound because a built message
    /// is read-only.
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
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      {
        int dataSize = 0;
        foreach (uint element in DevIDsList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one tag byte per element, since each value is written with its own tag. For
        // example, DevIDs {1, 300} costs 1 + 2 data bytes plus 2 tag bytes, which is 5.
        size += 1 * devIDs_.Count;
      }
      if (hasFix) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Fix);
      }
      if (hasStatusType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, StatusType);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TExternalDev ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload merges the input into a fresh builder and freezes the result with
      // BuildParsed. The registry variants pass the registry on for extension lookup.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDev ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDev ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDev ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDev ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDev ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TExternalDev ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDev ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TExternalDev ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix first, so several messages can follow one
      // another on a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TExternalDev ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TExternalDev MakeReadOnly() {
      // Freezing the list is all that is needed to make the message read-only, because the message
      // itself offers no setters for its scalar fields.
      devIDs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TExternalDev prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TExternalDev, TExternalDev.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts out pointing at the shared default; no copy is made until the first change.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TExternalDev cloneFrom) {
        // Shares the given message without copying it. PrepareBuilder copies it before any change,
        // so ToBuilder never alters the source message.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default, a source message, or one already built.
      /// Every mutator checks this through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TExternalDev result;

      /// <summary>
      /// Copy-on-write: on the first change, replace the shared result with a new message and merge
      /// the old contents into it. The flag must be cleared before MergeFrom runs, because
      /// MergeFrom calls PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TExternalDev PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDev original = result;
          result = new TExternalDev();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TExternalDev MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Returns to the shared default rather than clearing lists in place, because clearing in
        // place could alter a message that has already been built.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A mutable one is copied by merging,
        // so the clone and this builder never share lists.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TExternalDev.Descriptor; }
      }

      public override TExternalDev DefaultInstanceForType {
        get { return TExternalDev.DefaultInstance; }
      }

      public override TExternalDev BuildPartial() {
        // Building twice with no change in between returns the same instance. Otherwise the result
        // is frozen and marked read-only, so the next change copies it instead of altering the
        // built message.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TExternalDev) {
          return MergeFrom((TExternalDev) other);
        } else {
          // Messages of any other type go through the base class's general, descriptor-driven
          // merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TExternalDev other) {
        // Merging the empty default changes nothing, so the method returns without forcing a copy.
        if (other == TExternalDev.DefaultInstance) return this;
        PrepareBuilder();
        // Scalar fields set in other overwrite ours; fields unset in other leave ours as they are.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.devIDs_.Count != 0) {
          // Repeated values are appended: ours {1, 2} merged with {3} gives {1, 2, 3}.
          result.devIDs_.Add(other.devIDs_);
        }
        if (other.HasFix) {
          Fix = other.Fix;
        }
        if (other.HasStatusType) {
          StatusType = other.StatusType;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Some input formats supply a field name with tag 0. The name is binary-searched in the
          // sorted names and replaced by its tag; an unknown name goes to the unknown-field set
          // and is skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field, so parsing fails.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside an outer message.
              // Parsing stops here and hands control back to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept as an unknown field. The set is created lazily from the
              // existing one, so unknown fields from earlier merges are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field and returns whether it read a value; that result
              // becomes the presence flag.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            // Tag 18 is field 2 in length-delimited (packed) form and tag 16 is the plain varint
            // form. Both append to DevIDs.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.devIDs_);
              break;
            }
            case 24: {
              result.hasFix = input.ReadUInt32(ref result.fix_);
              break;
            }
            case 32: {
              result.hasStatusType = input.ReadUInt32(ref result.statusType_);
              break;
            }
          }
        }

        // End of input: store any unknown fields gathered during the loop.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        // Clearing also zeroes the value, so the getter reads 0 afterwards.
        result.devType_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> DevIDsList {
        // Returns the live list after PrepareBuilder, so changes made through it reach the built
        // message. Even reading through this property forces the copy.
        get { return PrepareBuilder().devIDs_; }
      }

      public int DevIDsCount {
        get { return result.DevIDsCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetDevIDs(int index) {
        return result.GetDevIDs(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevIDs(int index, uint value) {
        PrepareBuilder();
        // Replaces an element that already exists; use AddDevIDs to grow the list.
        result.devIDs_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddDevIDs(uint value) {
        PrepareBuilder();
        result.devIDs_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeDevIDs(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends every value in order and keeps the existing ones.
        result.devIDs_.Add(values);
        return this;
      }

      public Builder ClearDevIDs() {
        PrepareBuilder();
        // Clears only this builder's private copy, never a shared or already-built list.
        result.devIDs_.Clear();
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
        // Same presence pattern as DevType: mark the field as set, then store the value.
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
        // Setting StatusType, even to 0, makes WriteTo emit field 4.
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
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
