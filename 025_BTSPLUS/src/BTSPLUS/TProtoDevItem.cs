/*
 * Carries four unsigned values, DevType, DevID, Version and OnLineStatus, as an immutable Protocol
 * Buffers message of PlusCmd, and converts it to and from the binary wire format. All changes go
 * through the nested Builder. The Builder keeps a possibly shared message and copies it on the
 * first change, so the default instance and messages already handed out stay fixed. ParseFrom
 * feeds input into Builder.MergeFrom, which fills the builder's private result tag by tag and
 * keeps what it does not recognise. WriteTo sizes the message and then emits each set field in
 * field-number order, followed by the kept unknown fields.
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
  /// Message TProtoDevItem of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDevItem : pb::GeneratedMessage<TProtoDevItem, TProtoDevItem.Builder>, ProtoInterface {
    /// <summary>
    /// Empty shared instance; builders start from it, and MergeFrom skips it by reference because
    /// nothing in it is set.
    /// </summary>
    private static readonly TProtoDevItem defaultInstance;

    /// <summary>
    /// Names are sorted ordinally rather than by field number, because MergeFrom binary-searches
    /// this array. Together with the tag array at the same index it maps a name to a tag, e.g.
    /// "Version" sits at index 3 and gives 24.
    /// </summary>
    private static readonly string[] _tProtoDevItemFieldNames;

    private static readonly uint[] _tProtoDevItemFieldTags;

    static TProtoDevItem() {
      defaultInstance = new TProtoDevItem().MakeReadOnly();
      _tProtoDevItemFieldNames = new string[] { "DevID", "DevType", "OnLineStatus", "Version",  };
      // Every field is a varint (wire type 0), so each tag is the field number times eight: DevID
      // 2→16, DevType 1→8, OnLineStatus 4→32, Version 3→24, in the same order as the names.
      _tProtoDevItemFieldTags = new uint[] { 16, 8, 32, 24,  };
      // The result is discarded; reading PlusCmd.Descriptor forces PlusCmd's type initialization,
      // so the descriptor and accessor table used by this class exist before first use.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, ParseFrom or a Builder.
    /// </summary>
    private TProtoDevItem() { }

    public static TProtoDevItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDevItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDevItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoDevItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDevItem, TProtoDevItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoDevItem__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: a DevType set to 0 is written, while one never set
    /// (also 0) is not. The other three fields follow the same rule.
    /// </summary>
    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    /// <summary>
    /// uint is not a CLS type, hence the attribute here and on every other uint member.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private uint devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int VersionFieldNumber = 3;

    private bool hasVersion;

    private uint version_ = 0;

    public bool HasVersion {
      get { return hasVersion; }
    }

    [global::System.CLSCompliant(false)]
    public uint Version {
      get { return version_; }
    }

    public const int OnLineStatusFieldNumber = 4;

    private bool hasOnLineStatus;

    private uint onLineStatus_ = 0;

    public bool HasOnLineStatus {
      get { return hasOnLineStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint OnLineStatus {
      get { return onLineStatus_; }
    }

    /// <summary>
    /// Always true because no field is required, so a message with any fields unset can still be
    /// built and written.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the memo is filled before writing. Fields go out in
    /// field-number order, each only when its has-flag is set, and unknown fields kept from parsing
    /// come last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDevItemFieldNames;
      if (hasDevType) {
        // Indexes into the sorted name table, not by field number: DevType is names[1], DevID
        // names[0], Version names[3], OnLineStatus names[2]. Renaming or adding a field means
        // these indices must change together with both tables.
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteUInt32(2, field_names[0], DevID);
      }
      if (hasVersion) {
        output.WriteUInt32(3, field_names[3], Version);
      }
      if (hasOnLineStatus) {
        output.WriteUInt32(4, field_names[2], OnLineStatus);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed", since real sizes are never negative; the first computation is
    /// cached.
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
    /// Adds tag-plus-varint bytes for each set field plus the unknown fields. Example: DevType = 1
    /// (1+1), DevID = 200 (1+2, since 200 exceeds 127), Version set to 0 (1+1) and OnLineStatus
    /// unset give 2+3+2 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DevID);
      }
      if (hasVersion) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Version);
      }
      if (hasOnLineStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, OnLineStatus);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload creates a fresh builder, merges the input into it and returns the
    /// message from BuildParsed; a registry, when given, reaches ParseUnknownField through
    /// MergeFrom.
    /// </summary>
    public static TProtoDevItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDevItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so consecutive messages can
    /// share one stream.
    /// </summary>
    public static TProtoDevItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoDevItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance: four uint fields need no freezing, and read-only status lives in
    /// the builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoDevItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoDevItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDevItem, TProtoDevItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance; nothing is copied until a change arrives.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Behind ToBuilder and CreateBuilder(prototype); the prototype is shared until the first
      /// change.
      /// </summary>
      internal Builder(TProtoDevItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be referenced elsewhere (the default instance, a prototype, or
      /// a message returned by BuildPartial), so result must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoDevItem result;

      /// <summary>
      /// Called by every mutator before it writes. A shared result is replaced by a new empty
      /// message into which the old message's set fields are merged; afterwards result is owned by
      /// this builder alone.
      /// </summary>
      private TProtoDevItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDevItem original = result;
          result = new TProtoDevItem();
          // The flag must be cleared before MergeFrom, because MergeFrom's setters call
          // PrepareBuilder; if the flag were still set, each of those calls would start a fresh
          // copy and recurse forever.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDevItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default instance, discarding every set field and unknown field
      /// without a copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result may also be shared by the clone. A private result is copied with MergeFrom
      /// so the two builders cannot affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoDevItem.Descriptor; }
      }

      public override TProtoDevItem DefaultInstanceForType {
        get { return TProtoDevItem.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before handing it out, so later changes through this builder copy
      /// first and never alter the returned message.
      /// </summary>
      public override TProtoDevItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDevItem) {
          return MergeFrom((TProtoDevItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoDevItem other) {
        // Reference check against the empty default instance: merging it would change nothing, and
        // returning early spares the copy PrepareBuilder would make.
        if (other == TProtoDevItem.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other are copied, overwriting this builder's values; fields
        // absent from other leave the current values as they are.
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasVersion) {
          Version = other.Version;
        }
        if (other.HasOnLineStatus) {
          OnLineStatus = other.OnLineStatus;
        }
        // Unknown fields of other are added to this builder's unknown fields.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag appears, storing recognised
      /// fields directly in result's private fields; a repeated field keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognised field shows up, seeded with the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means the input names its fields. The name is looked up in the
          // sorted table, e.g. "OnLineStatus" is found at index 2 and becomes tag 32; an unmatched
          // name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDevItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDevItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name cannot be a field, so parsing fails with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; gathered unknown fields are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept and later written back by WriteTo. This includes a known
              // field number with the wrong wire type, such as 10 (field 1 as length-delimited).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Each read returns whether a value was read; that result becomes the field's
              // has-flag.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasVersion = input.ReadUInt32(ref result.version_);
              break;
            }
            case 32: {
              result.hasOnLineStatus = input.ReadUInt32(ref result.onLineStatus_);
              break;
            }
          }
        }

        // Stores gathered unknown fields when the input simply runs out.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without PrepareBuilder, so reading never causes a copy.
      /// </summary>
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

      /// <summary>
      /// Sets the value back to 0 and marks the field absent, so WriteTo and SerializedSize skip
      /// it.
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

      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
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

      public bool HasVersion {
        get { return result.hasVersion; }
      }

      [global::System.CLSCompliant(false)]
      public uint Version {
        get { return result.Version; }
        set { SetVersion(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetVersion(uint value) {
        PrepareBuilder();
        result.hasVersion = true;
        result.version_ = value;
        return this;
      }

      public Builder ClearVersion() {
        PrepareBuilder();
        result.hasVersion = false;
        result.version_ = 0;
        return this;
      }

      public bool HasOnLineStatus {
        get { return result.hasOnLineStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint OnLineStatus {
        get { return result.OnLineStatus; }
        set { SetOnLineStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOnLineStatus(uint value) {
        PrepareBuilder();
        result.hasOnLineStatus = true;
        result.onLineStatus_ = value;
        return this;
      }

      /// <summary>
      /// After clearing, OnLineStatus reads 0 just as an explicitly set 0 would; only
      /// HasOnLineStatus tells the two apart, and only the set one is serialized.
      /// </summary>
      public Builder ClearOnLineStatus() {
        PrepareBuilder();
        result.hasOnLineStatus = false;
        result.onLineStatus_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
