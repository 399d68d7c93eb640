/*
 * Holds a message of four optional fields, a uint GUINo (field 1) and three byte fields GuidNo,
 * GuidTime and SoftVersion (fields 2 to 4), with a nested Builder that fills, copies and parses
 * it. Every field carries a has-flag, and size calculation, writing and merging all look only at
 * flagged fields. The builder shares a read-only instance until its first change, when
 * PrepareBuilder copies it, so a built message never changes afterwards. Parsing goes through
 * Builder.MergeFrom, which turns each wire tag or field name into a field and keeps unrecognised
 * data in UnknownFields.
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
  /// Message TProtoGUIModuleInfo of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGUIModuleInfo : pb::GeneratedMessage<TProtoGUIModuleInfo, TProtoGUIModuleInfo.Builder>, ProtoInterface {
    /// <summary>
    /// The shared empty message; new builders point at it and MergeFrom skips it by a reference
    /// check.
    /// </summary>
    private static readonly TProtoGUIModuleInfo defaultInstance;

    /// <summary>
    /// Searched with Array.BinarySearch and ordinal comparison, so the order must stay ordinal:
    /// "GUINo" comes before "GuidNo" because 'U' sorts below 'u'.
    /// </summary>
    private static readonly string[] _tProtoGUIModuleInfoFieldNames;

    /// <summary>
    /// Tags parallel to the names: 1&lt;&lt;3|0 = 8 marks the varint GUINo, while 2&lt;&lt;3|2 =
    /// 18, 3&lt;&lt;3|2 = 26 and 4&lt;&lt;3|2 = 34 mark the three length-delimited byte fields.
    /// </summary>
    private static readonly uint[] _tProtoGUIModuleInfoFieldTags;

    static TProtoGUIModuleInfo() {
      defaultInstance = new TProtoGUIModuleInfo().MakeReadOnly();
      _tProtoGUIModuleInfoFieldNames = new string[] { "GUINo", "GuidNo", "GuidTime", "SoftVersion",  };
      _tProtoGUIModuleInfoFieldTags = new uint[] { 8, 18, 26, 34,  };
      // Touching DevInfo.Descriptor only forces that type's static initialization so the
      // descriptor tables used below are ready; the comparison itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    private TProtoGUIModuleInfo() { }

    public static TProtoGUIModuleInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGUIModuleInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGUIModuleInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoGUIModuleInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGUIModuleInfo, TProtoGUIModuleInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoGUIModuleInfo__FieldAccessorTable; }
    }

    public const int GUINoFieldNumber = 1;

    /// <summary>
    /// Kept apart from the value so an explicit 0 can still be written and told apart from an unset
    /// field.
    /// </summary>
    private bool hasGUINo;

    private uint gUINo_ = 0;

    public bool HasGUINo {
      get { return hasGUINo; }
    }

    [global::System.CLSCompliant(false)]
    public uint GUINo {
      get { return gUINo_; }
    }

    public const int GuidNoFieldNumber = 2;

    private bool hasGuidNo;

    /// <summary>
    /// The byte fields start as ByteString.Empty, never null, and the setters refuse null, so the
    /// getters never return null.
    /// </summary>
    private pb::ByteString guidNo_ = pb::ByteString.Empty;

    public bool HasGuidNo {
      get { return hasGuidNo; }
    }

    public pb::ByteString GuidNo {
      get { return guidNo_; }
    }

    public const int GuidTimeFieldNumber = 3;

    private bool hasGuidTime;

    private pb::ByteString guidTime_ = pb::ByteString.Empty;

    public bool HasGuidTime {
      get { return hasGuidTime; }
    }

    public pb::ByteString GuidTime {
      get { return guidTime_; }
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
    /// With no required fields, every instance is complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Stores the size in memoizedSerializedSize before writing; the number itself is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoGUIModuleInfoFieldNames;
      if (hasGUINo) {
        output.WriteUInt32(1, field_names[0], GUINo);
      }
      if (hasGuidNo) {
        output.WriteBytes(2, field_names[1], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(3, field_names[2], GuidTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(4, field_names[3], SoftVersion);
      }
      // Unrecognised fields from parsing are written last, so data from unknown field numbers
      // survives a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; after the first computation the stored number is
    /// returned without rereading the fields.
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
      if (hasGUINo) {
        // One tag byte plus the varint value: GUINo = 300 needs two varint bytes, giving 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, GUINo);
      }
      if (hasGuidNo) {
        // Tag byte, varint length and the bytes themselves: a 16-byte GuidNo gives 1 + 1 + 16 =
        // 18.
        size += pb::CodedOutputStream.ComputeBytesSize(2, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, GuidTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, SoftVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoGUIModuleInfo ParseFrom(pb::ByteString data) {
      // All parse overloads feed a fresh builder through MergeFrom and finish with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then that many bytes, so messages can be read one at a time
    /// from a single stream.
    /// </summary>
    public static TProtoGUIModuleInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoGUIModuleInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// No copy is made; the builder's resultIsReadOnly flag is what keeps this instance from
    /// further change.
    /// </summary>
    private TProtoGUIModuleInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until something is changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoGUIModuleInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGUIModuleInfo, TProtoGUIModuleInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Sharing the default avoids an allocation until the first setter or merge.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoGUIModuleInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoGUIModuleInfo result;

      /// <summary>
      /// On the first change a shared result is swapped for a new instance and the old one's fields
      /// are merged in. Clearing the flag first matters: MergeFrom calls PrepareBuilder again,
      /// which must then return at once rather than copy a second time.
      /// </summary>
      private TProtoGUIModuleInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGUIModuleInfo original = result;
          result = new TProtoGUIModuleInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGUIModuleInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instead of clearing fields in place, leaving any message built
      /// earlier as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders; a mutable one is copied through MergeFrom
      /// so their later changes stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoGUIModuleInfo.Descriptor; }
      }

      public override TProtoGUIModuleInfo DefaultInstanceForType {
        get { return TProtoGUIModuleInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marking the result read-only here means the next change on this builder copies first, so
      /// the returned message never changes.
      /// </summary>
      public override TProtoGUIModuleInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type are merged by the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGUIModuleInfo) {
          return MergeFrom((TProtoGUIModuleInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoGUIModuleInfo other) {
        // Compared by reference only; another empty instance is merged normally, with no visible
        // effect.
        if (other == TProtoGUIModuleInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasGUINo) {
          // Each set field in other overwrites this one; the byte fields are replaced, not
          // appended to.
          GUINo = other.GUINo;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        // Unknown fields of both messages are combined.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports no more input. A zero tag carrying a field name is looked up
      /// among the sorted names and replaced by its numeric tag, while an unknown name is stored as
      /// an unknown field. The unknown-field builder is made on first need from the current
      /// UnknownFields, so fields already stored are not lost.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGUIModuleInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGUIModuleInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Tags 8, 18, 26 and 34 select fields 1 to 4; a zero tag left after name mapping is
          // invalid.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag finishes this message when it was read as a group; the stream
              // after it is left for the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is stored as unknown, including a known field with an unexpected
              // wire type, e.g. tag 10 (field 1 sent length-delimited).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read result becomes the has-flag, so the flag is set only when a value was
              // actually read.
              result.hasGUINo = input.ReadUInt32(ref result.gUINo_);
              break;
            }
            case 18: {
              // A repeated field 2 in the stream simply replaces the earlier value.
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 26: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 34: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGUINo {
        get { return result.hasGUINo; }
      }

      [global::System.CLSCompliant(false)]
      public uint GUINo {
        get { return result.GUINo; }
        set { SetGUINo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGUINo(uint value) {
        // PrepareBuilder first, so a message shared with a caller is never written to.
        PrepareBuilder();
        result.hasGUINo = true;
        result.gUINo_ = value;
        return this;
      }

      public Builder ClearGUINo() {
        PrepareBuilder();
        result.hasGUINo = false;
        // Resets the value too, so GUINo reads 0 after clearing.
        result.gUINo_ = 0;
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
        // Null is refused before PrepareBuilder, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
        // Back to ByteString.Empty rather than null, keeping the getter non-null.
        result.guidNo_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasGuidTime {
        get { return result.hasGuidTime; }
      }

      public pb::ByteString GuidTime {
        get { return result.GuidTime; }
        set { SetGuidTime(value); }
      }

      public Builder SetGuidTime(pb::ByteString value) {
        // As with GuidNo, the check comes before any change to the builder.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }

      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        // Resets to ByteString.Empty, so GuidTime stays non-null after clearing.
        result.guidTime_ = pb::ByteString.Empty;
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
        // Refuses null before the copy-on-write step, so nothing changes on failure.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSoftVersion = true;
        result.softVersion_ = value;
        return this;
      }

      public Builder ClearSoftVersion() {
        PrepareBuilder();
        result.hasSoftVersion = false;
        // Clearing restores the empty default and drops the has-flag, so the field is left out of
        // size and output.
        result.softVersion_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
