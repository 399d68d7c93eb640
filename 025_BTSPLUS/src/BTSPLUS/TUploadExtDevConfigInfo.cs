/*
 * Holds one upload message made of an optional byte field, an optional unsigned number and a
 * repeated list of TExternalDevMapInfo entries, with a Builder that is the only way to fill them.
 * Instances are read-only once built. All changes go through the nested Builder, which shares a
 * read-only message until its first edit and then copies it. Parsing always runs through
 * Builder.MergeFrom and then BuildParsed. Writing first fixes the cached size and then emits
 * fields 1, 2 and 3 in that order. Schema data, descriptor and accessor table come from the
 * ThermostatMap holder class.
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
  /// Message TUploadExtDevConfigInfo of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TUploadExtDevConfigInfo : pb::GeneratedMessage<TUploadExtDevConfigInfo, TUploadExtDevConfigInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance; every new Builder starts out pointing at it, and MergeFrom
    /// treats it as a no-op source.
    /// </summary>
    private static readonly TUploadExtDevConfigInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, because MergeFrom looks names up with Array.BinarySearch;
    /// entry i must stay paired with entry i of the tag array.
    /// </summary>
    private static readonly string[] _tUploadExtDevConfigInfoFieldNames;

    /// <summary>
    /// Wire tags are field number times 8 plus the wire type: FileGUID is 1*8+2=10
    /// (length-delimited), ExtDevOnline is 2*8+0=16 (varint), ExtDevMapInfo is 3*8+2=26.
    /// </summary>
    private static readonly uint[] _tUploadExtDevConfigInfoFieldTags;

    static TUploadExtDevConfigInfo() {
      defaultInstance = new TUploadExtDevConfigInfo().MakeReadOnly();
      _tUploadExtDevConfigInfoFieldNames = new string[] { "ExtDevMapInfo", "ExtDevOnline", "FileGUID",  };
      _tUploadExtDevConfigInfoFieldTags = new uint[] { 26, 16, 10,  };
      // Reading ThermostatMap.Descriptor runs that class's static constructor, so the descriptor
      // and accessor table that Descriptor and InternalFieldAccessors return are set before
      // anything uses them; the comparison result itself is thrown away.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    private TUploadExtDevConfigInfo() { }

    public static TUploadExtDevConfigInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TUploadExtDevConfigInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TUploadExtDevConfigInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TUploadExtDevConfigInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TUploadExtDevConfigInfo, TUploadExtDevConfigInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TUploadExtDevConfigInfo__FieldAccessorTable; }
    }

    public const int FileGUIDFieldNumber = 1;

    /// <summary>
    /// Presence flag kept apart from the value, so an explicitly set empty ByteString still counts
    /// as present and is written.
    /// </summary>
    private bool hasFileGUID;

    private pb::ByteString fileGUID_ = pb::ByteString.Empty;

    public bool HasFileGUID {
      get { return hasFileGUID; }
    }

    public pb::ByteString FileGUID {
      get { return fileGUID_; }
    }

    public const int ExtDevOnlineFieldNumber = 2;

    private bool hasExtDevOnline;

    private uint extDevOnline_ = 0;

    public bool HasExtDevOnline {
      get { return hasExtDevOnline; }
    }

    [global::System.CLSCompliant(false)]
    public uint ExtDevOnline {
      get { return extDevOnline_; }
    }

    public const int ExtDevMapInfoFieldNumber = 3;

    /// <summary>
    /// Repeated field; MakeReadOnly freezes this list when the message is built, after which Add or
    /// set on it is refused.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo> extDevMapInfo_ = new pbc::PopsicleList<global::BTSPLUS.TExternalDevMapInfo>();

    public scg::IList<global::BTSPLUS.TExternalDevMapInfo> ExtDevMapInfoList {
      // Callers get a read-only wrapper, so a built message's list can't be edited through this
      // property.
      get { return pbc::Lists.AsReadOnly(extDevMapInfo_); }
    }

    public int ExtDevMapInfoCount {
      get { return extDevMapInfo_.Count; }
    }

    public global::BTSPLUS.TExternalDevMapInfo GetExtDevMapInfo(int index) {
      return extDevMapInfo_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so any state, including the empty default, counts as complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written, and through ComputeMessageSize
      // also each list element's own cached size, which the length prefixes of field 3 need.
      CalcSerializedSize();
      // Indices point into the sorted name array: FileGUID is entry 2, ExtDevOnline entry 1,
      // ExtDevMapInfo entry 0.
      string[] field_names = _tUploadExtDevConfigInfoFieldNames;
      if (hasFileGUID) {
        output.WriteBytes(1, field_names[2], FileGUID);
      }
      if (hasExtDevOnline) {
        output.WriteUInt32(2, field_names[1], ExtDevOnline);
      }
      // An empty list writes nothing for field 3; each element is written as its own tag-26
      // length-delimited record.
      if (extDevMapInfo_.Count > 0) {
        output.WriteMessageArray(3, field_names[0], extDevMapInfo_);
      }
      // Fields read but not known to this schema are written back last, so a parse-then-write
      // round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks "not yet computed"; the value is computed once and then reused, which holds because
    /// a built message no longer changes.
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
    /// Adds tag plus payload for each present field, e.g. a 16-byte FileGUID costs 1 tag byte + 1
    /// length byte + 16 = 18, and ExtDevOnline = 5 costs 1 + 1 = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasFileGUID) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, FileGUID);
      }
      if (hasExtDevOnline) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, ExtDevOnline);
      }
      foreach (global::BTSPLUS.TExternalDevMapInfo element in ExtDevMapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TUploadExtDevConfigInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges into a fresh Builder and finishes with BuildParsed; the
      // cast is needed because the base MergeFrom returns the interface type.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited forms read a varint length first and then only that many bytes, so several
      // messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TUploadExtDevConfigInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TUploadExtDevConfigInfo MakeReadOnly() {
      // Only the repeated list needs freezing; scalar and ByteString fields have no setters on the
      // message.
      extDevMapInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TUploadExtDevConfigInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TUploadExtDevConfigInfo, TUploadExtDevConfigInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // No copy is made here; PrepareBuilder copies on the first edit, so building without edits
        // returns the shared default.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype read-only, used by ToBuilder and Clone; the prototype is never edited
      /// in place.
      /// </summary>
      internal Builder(TUploadExtDevConfigInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TUploadExtDevConfigInfo result;

      /// <summary>
      /// Copy-on-write step every mutator calls first: when result is still shared, it swaps in a
      /// new message and merges the old contents into it.
      /// </summary>
      private TUploadExtDevConfigInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TUploadExtDevConfigInfo original = result;
          result = new TUploadExtDevConfigInfo();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again and would otherwise copy once more.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TUploadExtDevConfigInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be handed over as is; an editable one is copied through MergeFrom so
      /// the two builders don't share a mutable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TUploadExtDevConfigInfo.Descriptor; }
      }

      public override TUploadExtDevConfigInfo DefaultInstanceForType {
        get { return TUploadExtDevConfigInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and freezes it, so further edits on this builder copy first and
      /// never change the message already returned.
      /// </summary>
      public override TUploadExtDevConfigInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TUploadExtDevConfigInfo) {
          return MergeFrom((TUploadExtDevConfigInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TUploadExtDevConfigInfo other) {
        // Merging the default adds nothing, so no copy is started.
        if (other == TUploadExtDevConfigInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasFileGUID) {
          // Scalar fields present in other overwrite this builder's values; absent ones leave them
          // alone.
          FileGUID = other.FileGUID;
        }
        if (other.HasExtDevOnline) {
          ExtDevOnline = other.ExtDevOnline;
        }
        // Repeated entries are appended, not replaced: 2 entries here plus 3 in other gives 5.
        if (other.extDevMapInfo_.Count != 0) {
          result.extDevMapInfo_.Add(other.extDevMapInfo_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing known fields straight
      /// into result and unknown ones into a lazily made UnknownFieldSet builder.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a name-keyed reader; the name is mapped to its wire
          // tag, or, if unknown, kept as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tUploadExtDevConfigInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tUploadExtDevConfigInfoFieldTags[field_ordinal];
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
              // A real tag of zero is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a message nested as a group; pending unknown fields are
              // kept before returning.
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
            case 10: {
              // ReadBytes reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasFileGUID = input.ReadBytes(ref result.fileGUID_);
              break;
            }
            case 16: {
              result.hasExtDevOnline = input.ReadUInt32(ref result.extDevOnline_);
              break;
            }
            case 26: {
              // Reads one element, or more for repeated input, into the list, parsing each against
              // TExternalDevMapInfo's default instance.
              input.ReadMessageArray(tag, field_name, result.extDevMapInfo_, global::BTSPLUS.TExternalDevMapInfo.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are only replaced when at least one was seen, so earlier ones stay
        // untouched otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasFileGUID {
        get { return result.hasFileGUID; }
      }

      public pb::ByteString FileGUID {
        get { return result.FileGUID; }
        set { SetFileGUID(value); }
      }

      public Builder SetFileGUID(pb::ByteString value) {
        // A null ByteString is refused before any copy is made; use ClearFileGUID to unset the
        // field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFileGUID = true;
        result.fileGUID_ = value;
        return this;
      }

      public Builder ClearFileGUID() {
        PrepareBuilder();
        result.hasFileGUID = false;
        // Clearing resets both flag and value, so the field is neither written nor counted in the
        // size.
        result.fileGUID_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasExtDevOnline {
        get { return result.hasExtDevOnline; }
      }

      [global::System.CLSCompliant(false)]
      public uint ExtDevOnline {
        get { return result.ExtDevOnline; }
        set { SetExtDevOnline(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetExtDevOnline(uint value) {
        PrepareBuilder();
        result.hasExtDevOnline = true;
        result.extDevOnline_ = value;
        return this;
      }

      public Builder ClearExtDevOnline() {
        PrepareBuilder();
        result.hasExtDevOnline = false;
        result.extDevOnline_ = 0;
        return this;
      }

      /// <summary>
      /// Unlike the message's property, this returns the live list after PrepareBuilder, so edits
      /// through it land in the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TExternalDevMapInfo> ExtDevMapInfoList {
        get { return PrepareBuilder().extDevMapInfo_; }
      }

      public int ExtDevMapInfoCount {
        get { return result.ExtDevMapInfoCount; }
      }

      public global::BTSPLUS.TExternalDevMapInfo GetExtDevMapInfo(int index) {
        return result.GetExtDevMapInfo(index);
      }

      /// <summary>
      /// index must lie in 0..Count-1; a null value is refused before the builder copies.
      /// </summary>
      public Builder SetExtDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extDevMapInfo_[index] = value;
        return this;
      }

      public Builder SetExtDevMapInfo(int index, global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Build takes a snapshot, so later edits to builderForValue don't change the stored entry.
        result.extDevMapInfo_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddExtDevMapInfo(global::BTSPLUS.TExternalDevMapInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.extDevMapInfo_.Add(value);
        return this;
      }

      public Builder AddExtDevMapInfo(global::BTSPLUS.TExternalDevMapInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.extDevMapInfo_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeExtDevMapInfo(scg::IEnumerable<global::BTSPLUS.TExternalDevMapInfo> values) {
        PrepareBuilder();
        // Appends all values in enumeration order after the existing entries.
        result.extDevMapInfo_.Add(values);
        return this;
      }

      public Builder ClearExtDevMapInfo() {
        PrepareBuilder();
        result.extDevMapInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
