/*
 * Holds a calibration command message and converts it to and from the protocol buffer wire format.
 * The message has three integer fields, DevType, DevID and UnitID, and a byte-string field,
 * CaliValue. A message never changes once it is built; all edits go through the nested Builder,
 * which shares a read-only message until its first edit and then copies it into a private one.
 * Parsing runs a fresh Builder's MergeFrom, which reads tags until the input ends. Writing and
 * size calculation emit only fields whose Has flag is set. The static constructor has to finish
 * before any Builder is made, because every new Builder starts from DefaultInstance.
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
  /// Message ProtocCali of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocCali : pb::GeneratedMessage<ProtocCali, ProtocCali.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that every new or cleared Builder starts from; MergeFrom treats it as
    /// having nothing to merge and returns at once.
    /// </summary>
    private static readonly ProtocCali defaultInstance;

    /// <summary>
    /// Field names in ordinal order, which Array.BinarySearch in MergeFrom requires; reordering
    /// them would break name lookups and the positional indexes WriteTo uses.
    /// </summary>
    private static readonly string[] _protocCaliFieldNames;

    /// <summary>
    /// Wire tags parallel to the name array: each is the field number shifted left three bits plus
    /// the wire type, so DevType is 1&lt;&lt;3|0 = 8 and CaliValue is 4&lt;&lt;3|2 = 34.
    /// </summary>
    private static readonly uint[] _protocCaliFieldTags;

    static ProtocCali() {
      defaultInstance = new ProtocCali().MakeReadOnly();
      _protocCaliFieldNames = new string[] { "CaliValue", "DevID", "DevType", "UnitID",  };
      _protocCaliFieldTags = new uint[] { 34, 16, 8, 24,  };
      // Reads the ProtocCmd descriptor so that holder's static setup runs before Descriptor or the
      // accessor table is used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance or a Builder.
    /// </summary>
    private ProtocCali() { }

    public static ProtocCali DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocCali DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocCali ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both this and the accessor table come from the ProtocCmd holder that the static constructor
    /// loads.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocCali__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocCali, ProtocCali.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocCali__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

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

    public const int CaliValueFieldNumber = 4;

    private bool hasCaliValue;

    private pb::ByteString caliValue_ = pb::ByteString.Empty;

    public bool HasCaliValue {
      get { return hasCaliValue; }
    }

    public pb::ByteString CaliValue {
      get { return caliValue_; }
    }

    /// <summary>
    /// No field is required, so every message, even an empty one, reports itself initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes fields in field-number order, each only if its Has flag is set, then any unknown
    /// fields kept from parsing. A field explicitly set to 0 is still written; an unset field is
    /// left out.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later SerializedSize reads are served from it.
      CalcSerializedSize();
      string[] field_names = _protocCaliFieldNames;
      if (hasDevType) {
        // field_names is indexed by position in the sorted name array, so DevType is at index 2,
        // not 0.
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      if (hasCaliValue) {
        output.WriteBytes(4, field_names[0], CaliValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; a real size is always zero or more.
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
    /// Adds up the encoded length of each present field plus the unknown fields, and caches the
    /// total. Example: DevType 5 takes one tag byte and one value byte, 2 in all; a 3-byte
    /// CaliValue takes a tag byte, a length byte and its data, 5 in all; so those two alone give 7.
    /// A negative int32 is sign-extended to ten value bytes, so DevType -1 costs 11.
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
      if (hasCaliValue) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, CaliValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and builds the result, so
    /// fields missing from the input keep their defaults, 0 or an empty byte string.
    /// </summary>
    public static ProtocCali ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocCali ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocCali ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocCali ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocCali ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocCali ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocCali ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocCali ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static ProtocCali ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocCali ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; the Builder's resultIsReadOnly flag, not this call, keeps later
    /// edits away from a built message.
    /// </summary>
    private ProtocCali MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message read-only, so no copy is made until the first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocCali prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocCali, ProtocCali.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance read-only; nothing is allocated until a setter or merge
      /// runs.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocCali cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with another Builder or with a built message, so it must
      /// be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocCali result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: when result is shared, it is replaced
      /// by a new message and the old values are merged in. The flag is cleared before MergeFrom,
      /// so MergeFrom's own PrepareBuilder call returns at once instead of recursing.
      /// </summary>
      private ProtocCali PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocCali original = result;
          result = new ProtocCali();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocCali MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every edit by going back to the shared DefaultInstance; nothing is copied.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again; an edited one is copied, so the two builders
      /// cannot change each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocCali.Descriptor; }
      }

      public override ProtocCali DefaultInstanceForType {
        get { return ProtocCali.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later setter on this Builder copies first and
      /// leaves the returned message unchanged.
      /// </summary>
      public override ProtocCali BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Only a ProtocCali takes the field-by-field path; any other message goes to the library's
      /// generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocCali) {
          return MergeFrom((ProtocCali) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites only the fields the other message has set. For example, merging a message
      /// holding only UnitID 3 into one holding DevType 1 and UnitID 7 gives DevType 1 and UnitID
      /// 3.
      /// </summary>
      public override Builder MergeFrom(ProtocCali other) {
        if (other == ProtocCali.DefaultInstance) return this;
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
        if (other.HasCaliValue) {
          CaliValue = other.CaliValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends, storing each known field straight into result; when a
      /// field appears twice, the last value wins. Unknown fields are gathered in a builder created
      /// only when first needed and attached at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the stream reports fields by name. The name is
          // mapped to its tag through the two sorted arrays, and a name with no match is kept as
          // an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocCaliFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocCaliFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real tag of zero is never valid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message early when it is being read as a group,
              // returning what was parsed so far.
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
              // The Has flag takes ReadInt32's return value, so it is set only when a value was
              // actually read.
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
            case 34: {
              // Tag 34 is field 4 with the length-delimited wire type; the bytes read replace any
              // earlier CaliValue rather than being appended to it.
              result.hasCaliValue = input.ReadBytes(ref result.caliValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Marks DevType present even for 0, so it will be written; use ClearDevType to leave it out.
      /// </summary>
      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Takes DevType out of the output and restores its default of 0.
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

      public bool HasCaliValue {
        get { return result.hasCaliValue; }
      }

      public pb::ByteString CaliValue {
        get { return result.CaliValue; }
        set { SetCaliValue(value); }
      }

      /// <summary>
      /// Rejects null before PrepareBuilder, so a failed call leaves the builder untouched.
      /// </summary>
      public Builder SetCaliValue(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCaliValue = true;
        result.caliValue_ = value;
        return this;
      }

      /// <summary>
      /// Leaves CaliValue out of the output and restores the empty byte string.
      /// </summary>
      public Builder ClearCaliValue() {
        PrepareBuilder();
        result.hasCaliValue = false;
        result.caliValue_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
