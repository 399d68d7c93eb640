/*
 * Holds one immutable message of four optional fields, two unsigned integers (RealChlID,
 * IsMainMode) and two byte strings (GuidNo, SoftVersion), and converts it to and from the protocol
 * buffer wire format. Instances are filled only through the nested Builder, which starts from a
 * shared read-only message and copies it on the first change, then hands back its result from
 * BuildPartial or the parse methods. Every field has a separate has-flag, and only flagged fields
 * are sized, written and merged, so a field set to 0 or to an empty string still differs from one
 * never set. Fields the reader does not recognize are kept in UnknownFields and written back out.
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
  /// Message TChlMode83 of DevInfo83.proto (BTSPLUS.Proto.DevInfo83), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TChlMode83 : pb::GeneratedMessage<TChlMode83, TChlMode83.Builder>, ProtoInterface {
    private static readonly TChlMode83 defaultInstance;

    /// <summary>
    /// Field names are stored in ordinal sort order, not field-number order, because the parser
    /// finds them with Array.BinarySearch; WriteTo therefore indexes them by sorted position, so
    /// field 1 (RealChlID) uses entry 2.
    /// </summary>
    private static readonly string[] _tChlMode83FieldNames;

    /// <summary>
    /// Wire tags run parallel to the sorted names, each being the field number shifted left three
    /// bits plus the wire type: GuidNo is 3&lt;&lt;3|2 = 26, IsMainMode 2&lt;&lt;3|0 = 16,
    /// RealChlID 1&lt;&lt;3|0 = 8, SoftVersion 4&lt;&lt;3|2 = 34. Reordering one array without the
    /// other would map names to the wrong tags.
    /// </summary>
    private static readonly uint[] _tChlMode83FieldTags;

    static TChlMode83() {
      defaultInstance = new TChlMode83().MakeReadOnly();
      _tChlMode83FieldNames = new string[] { "GuidNo", "IsMainMode", "RealChlID", "SoftVersion",  };
      _tChlMode83FieldTags = new uint[] { 26, 16, 8, 34,  };
      // Reading DevInfo83.Descriptor runs that class's static initialization as part of this one;
      // the result of the comparison is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo83.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, a Builder or a parse
    /// method.
    /// </summary>
    private TChlMode83() { }

    public static TChlMode83 DefaultInstance {
      get { return defaultInstance; }
    }

    public override TChlMode83 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TChlMode83 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TChlMode83__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TChlMode83, TChlMode83.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo83.internal__static_BTSPLUS_TChlMode83__FieldAccessorTable; }
    }

    public const int RealChlIDFieldNumber = 1;

    /// <summary>
    /// Presence is kept apart from the value: the parser sets this from the ReadUInt32 result, and
    /// SetRealChlID sets it to true even for 0.
    /// </summary>
    private bool hasRealChlID;

    private uint realChlID_ = 0;

    public bool HasRealChlID {
      get { return hasRealChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint RealChlID {
      get { return realChlID_; }
    }

    public const int IsMainModeFieldNumber = 2;

    private bool hasIsMainMode;

    private uint isMainMode_ = 0;

    public bool HasIsMainMode {
      get { return hasIsMainMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsMainMode {
      get { return isMainMode_; }
    }

    public const int GuidNoFieldNumber = 3;

    private bool hasGuidNo;

    /// <summary>
    /// Starts as the empty byte string rather than null, so GuidNo never returns null while
    /// hasGuidNo is false.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int SoftVersionFieldNumber = 4;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    /// <summary>
    /// No field is required, so any mix of set and unset fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tChlMode83FieldNames;
      if (hasRealChlID) {
        // Field 1 takes its name from sorted index 2. For example, RealChlID set to 0 still emits
        // tag byte 8 and a one-byte varint 0, two bytes in all.
        output.WriteUInt32(1, field_names[2], RealChlID);
      }
      if (hasIsMainMode) {
        output.WriteUInt32(2, field_names[1], IsMainMode);
      }
      if (hasGuidNo) {
        output.WriteBytes(3, field_names[0], GuidNo);
      }
      if (hasSoftVersion) {
        output.WriteBytes(4, field_names[3], SoftVersion);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, because any real size is 0 or more.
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
    /// Sums the encoded length of each flagged field plus the unknown fields and stores it, so
    /// later calls return the stored value. For example, a 5-byte GuidNo costs 1 tag byte + 1
    /// length byte + 5 = 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRealChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, RealChlID);
      }
      if (hasIsMainMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, IsMainMode);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, GuidNo);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, SoftVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TChlMode83 ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload starts a Builder from the default instance, merges the whole input
      // into it and returns the message from BuildParsed; the overloads that take a registry pass
      // it on to field parsing.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TChlMode83 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a varint length prefix first and parse only that many bytes, so
    /// several messages can follow one another in one stream.
    /// </summary>
    public static TChlMode83 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TChlMode83 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked by the Builder's
    /// resultIsReadOnly flag, not by the message.
    /// </summary>
    private TChlMode83 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TChlMode83 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TChlMode83, TChlMode83.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the static default instance; resultIsReadOnly keeps it from being modified until
        // PrepareBuilder copies it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TChlMode83 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TChlMode83 result;

      /// <summary>
      /// Every mutator calls this copy-on-write step first: if result is shared, a fresh message
      /// replaces it and the original's flagged fields are merged in. resultIsReadOnly is cleared
      /// before MergeFrom, so the PrepareBuilder call inside MergeFrom returns at once instead of
      /// recursing.
      /// </summary>
      private TChlMode83 PrepareBuilder() {
        if (resultIsReadOnly) {
          TChlMode83 original = result;
          result = new TChlMode83();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TChlMode83 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fields by pointing back at the shared default instance rather than resetting
      /// each one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, since neither builder changes it without
      /// copying first; a writable result is copied by merging, so later edits to either builder
      /// stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TChlMode83.Descriptor; }
      }

      public override TChlMode83 DefaultInstanceForType {
        get { return TChlMode83.DefaultInstance; }
      }

      /// <summary>
      /// Marks the current message read-only and hands it out, so the next mutation on this builder
      /// works on a copy and the returned message keeps its values.
      /// </summary>
      public override TChlMode83 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TChlMode83) {
          return MergeFrom((TChlMode83) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TChlMode83 other) {
        // The default instance is skipped by reference, since it has no flagged fields.
        if (other == TChlMode83.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields flagged in other overwrite this builder. If this holds RealChlID 5 and other
        // has only IsMainMode 1, the result has both.
        if (other.HasRealChlID) {
          RealChlID = other.RealChlID;
        }
        if (other.HasIsMainMode) {
          IsMainMode = other.IsMainMode;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        // Unknown fields from other are merged as well, so they survive the copy.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created from the existing unknown fields only when an unrecognized field appears, and
        // stored back into UnknownFields on every exit path.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the input stream identifies fields by name;
          // the name is looked up in the sorted table and replaced by its wire tag, so
          // "IsMainMode" becomes 16.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tChlMode83FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tChlMode83FieldTags[field_ordinal];
            else {
              // An unrecognized name is stored as an unknown field, and the loop moves on without
              // reaching the switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Tag 0 without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; any unknown
              // fields collected so far are saved before returning.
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
              // ReadUInt32 fills the field through the ref, and its bool result becomes the
              // has-flag; a repeated tag overwrites the earlier value.
              result.hasRealChlID = input.ReadUInt32(ref result.realChlID_);
              break;
            }
            case 16: {
              result.hasIsMainMode = input.ReadUInt32(ref result.isMainMode_);
              break;
            }
            case 26: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 34: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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
        // Both writes come after PrepareBuilder, so they never touch a shared message.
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

      public bool HasIsMainMode {
        get { return result.hasIsMainMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsMainMode {
        get { return result.IsMainMode; }
        set { SetIsMainMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsMainMode(uint value) {
        PrepareBuilder();
        result.hasIsMainMode = true;
        result.isMainMode_ = value;
        return this;
      }

      public Builder ClearIsMainMode() {
        PrepareBuilder();
        result.hasIsMainMode = false;
        result.isMainMode_ = 0;
        return this;
      }

      public bool HasGuidNo {
        get { return result.hasGuidNo; }
      }

      public pb::ByteString GuidNo {
        get { return result.GuidNo; }
        set { SetGuidNo(value); }
      }

      public Builder SetGuidNo(pb::ByteString value) {
        // The null check runs before PrepareBuilder, so it happens before any copy of a shared
        // result is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        // Restores both the flag and the empty default, so HasGuidNo turns false and GuidNo
        // returns an empty string rather than the old bytes.
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }

      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }

      public Builder SetSoftVersion(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }

      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
