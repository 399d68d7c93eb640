/*
 * Holds the TProtoSMBusXwjInfo protocol buffer message and its Builder, built on the
 * Google.ProtocolBuffers runtime: one unsigned XwjNo and five byte-string fields. Message
 * instances are filled only through a Builder. ParseFrom creates one, MergeFrom reads wire tags
 * into the builder's private result, and BuildParsed hands that instance back. The Builder shares
 * its starting instance until the first change, when PrepareBuilder copies it, so DefaultInstance
 * and already built messages are not altered by later builder calls. WriteTo and SerializedSize
 * emit or measure only fields whose has-flag is set, plus unknown fields kept from parsing.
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
  /// Message TProtoSMBusXwjInfo of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSMBusXwjInfo : pb::GeneratedMessage<TProtoSMBusXwjInfo, TProtoSMBusXwjInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false. New builders and Clear start from it, and
    /// MergeFrom treats it as nothing to merge.
    /// </summary>
    private static readonly TProtoSMBusXwjInfo defaultInstance;

    /// <summary>
    /// Names are in ordinal sorted order, which the Array.BinarySearch in MergeFrom needs. Entry i
    /// pairs with tag i in the next array, and WriteTo indexes names by this order, so XwjNo is
    /// index 5.
    /// </summary>
    private static readonly string[] _tProtoSMBusXwjInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three, plus the wire type. For example, 8 is
    /// field 1 as a varint (1&lt;&lt;3|0), and 18 is field 2 as length-delimited bytes
    /// (2&lt;&lt;3|2).
    /// </summary>
    private static readonly uint[] _tProtoSMBusXwjInfoFieldTags;

    static TProtoSMBusXwjInfo() {
      defaultInstance = new TProtoSMBusXwjInfo().MakeReadOnly();
      _tProtoSMBusXwjInfoFieldNames = new string[] { "FactorySN", "FactoryTime", "GuidNo", "GuidTime", "SoftVersion", "XwjNo",  };
      _tProtoSMBusXwjInfoFieldTags = new uint[] { 34, 42, 18, 26, 50, 8,  };
      // Reading DevInfo.Descriptor runs DevInfo's static initialization, so the descriptor and
      // accessor table returned below exist before use. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and Builder.PrepareBuilder.
    /// </summary>
    private TProtoSMBusXwjInfo() { }

    public static TProtoSMBusXwjInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSMBusXwjInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSMBusXwjInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoSMBusXwjInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSMBusXwjInfo, TProtoSMBusXwjInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_TProtoSMBusXwjInfo__FieldAccessorTable; }
    }

    public const int XwjNoFieldNumber = 1;

    /// <summary>
    /// Presence is kept apart from the value, so an XwjNo explicitly set to 0 is still written,
    /// while an unset one is skipped.
    /// </summary>
    private bool hasXwjNo;

    private uint xwjNo_ = 0;

    public bool HasXwjNo {
      get { return hasXwjNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint XwjNo {
      get { return xwjNo_; }
    }

    public const int GuidNoFieldNumber = 2;

    private bool hasGuidNo;

    /// <summary>
    /// Byte fields default to ByteString.Empty, so the getters never return null, even for an
    /// absent field.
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

    public const int FactorySNFieldNumber = 4;

    private bool hasFactorySN;

    private pb::ByteString factorySN_ = pb::ByteString.Empty;

    public bool HasFactorySN {
      get { return hasFactorySN; }
    }

    public pb::ByteString FactorySN {
      get { return factorySN_; }
    }

    public const int FactoryTimeFieldNumber = 5;

    private bool hasFactoryTime;

    private pb::ByteString factoryTime_ = pb::ByteString.Empty;

    public bool HasFactoryTime {
      get { return hasFactoryTime; }
    }

    public pb::ByteString FactoryTime {
      get { return factoryTime_; }
    }

    public const int SoftVersionFieldNumber = 6;

    private bool hasSoftVersion;

    private pb::ByteString softVersion_ = pb::ByteString.Empty;

    public bool HasSoftVersion {
      get { return hasSoftVersion; }
    }

    public pb::ByteString SoftVersion {
      get { return softVersion_; }
    }

    /// <summary>
    /// No field is required, so every instance reports itself complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned size is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoSMBusXwjInfoFieldNames;
      if (hasXwjNo) {
        // The first argument is the field number, not the tag. The name comes from the sorted
        // table, so XwjNo uses index 5 and GuidNo index 2 rather than field order.
        output.WriteUInt32(1, field_names[5], XwjNo);
      }
      if (hasGuidNo) {
        output.WriteBytes(2, field_names[2], GuidNo);
      }
      if (hasGuidTime) {
        output.WriteBytes(3, field_names[3], GuidTime);
      }
      if (hasFactorySN) {
        output.WriteBytes(4, field_names[0], FactorySN);
      }
      if (hasFactoryTime) {
        output.WriteBytes(5, field_names[1], FactoryTime);
      }
      if (hasSoftVersion) {
        output.WriteBytes(6, field_names[4], SoftVersion);
      }
      // Unknown fields kept from parsing are written after the known ones, so data under
      // unrecognised tags survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed. Once set, SerializedSize reuses it, and nothing here
    /// clears it.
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
    /// Sums the encoded length of each present field. For example, XwjNo = 300 costs 1 tag byte
    /// plus 2 varint bytes (3 in all). A 5-byte GuidNo costs 1 tag byte, 1 length byte and 5 data
    /// bytes (7 in all). Together they give 10, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasXwjNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjNo);
      }
      if (hasGuidNo) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, GuidNo);
      }
      if (hasGuidTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, GuidTime);
      }
      if (hasFactorySN) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, FactorySN);
      }
      if (hasFactoryTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, FactoryTime);
      }
      if (hasSoftVersion) {
        size += pb::CodedOutputStream.ComputeBytesSize(6, SoftVersion);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges into a fresh builder started from DefaultInstance, then
    /// calls BuildParsed. Fields missing from the input therefore keep their defaults with
    /// has-flags false.
    /// </summary>
    public static TProtoSMBusXwjInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another in a single stream.
    /// </summary>
    public static TProtoSMBusXwjInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSMBusXwjInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. Read-only state lives only in the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoSMBusXwjInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSMBusXwjInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSMBusXwjInfo, TProtoSMBusXwjInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSMBusXwjInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoSMBusXwjInfo result;

      /// <summary>
      /// Copy-on-write step run before every change. While result is shared (DefaultInstance, a
      /// prototype or an already built message), it swaps in a new instance and copies the old
      /// fields into it. The flag is cleared before MergeFrom(original) because that MergeFrom
      /// calls PrepareBuilder again, which must then return at once instead of copying anew.
      /// </summary>
      private TProtoSMBusXwjInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSMBusXwjInfo original = result;
          result = new TProtoSMBusXwjInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSMBusXwjInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default instead of clearing fields in place, so a message already
      /// returned by Build keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can safely be shared by both builders, since either one copies before
      /// changing it. A writable result is merged into a new builder so the two never share it.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoSMBusXwjInfo.Descriptor; }
      }

      public override TProtoSMBusXwjInfo DefaultInstanceForType {
        get { return TProtoSMBusXwjInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it. Any later setter on this builder therefore
      /// copies first, and the returned message stays unchanged. A second call returns the same
      /// instance.
      /// </summary>
      public override TProtoSMBusXwjInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSMBusXwjInfo) {
          return MergeFrom((TProtoSMBusXwjInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose has-flag is set in other, overwriting this builder's values;
      /// fields absent in other are left alone. Merging DefaultInstance returns at once, without
      /// even triggering the copy in PrepareBuilder.
      /// </summary>
      public override Builder MergeFrom(TProtoSMBusXwjInfo other) {
        if (other == TProtoSMBusXwjInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasXwjNo) {
          XwjNo = other.XwjNo;
        }
        if (other.HasGuidNo) {
          GuidNo = other.GuidNo;
        }
        if (other.HasGuidTime) {
          GuidTime = other.GuidTime;
        }
        if (other.HasFactorySN) {
          FactorySN = other.FactorySN;
        }
        if (other.HasFactoryTime) {
          FactoryTime = other.FactoryTime;
        }
        if (other.HasSoftVersion) {
          SoftVersion = other.SoftVersion;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known tags fill result
      /// directly. Other tags go into an unknown-field builder, created lazily from the current
      /// UnknownFields so that earlier unknown data is kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that supplies field names instead of
          // numbers. The name is mapped to its tag through the sorted tables; for example,
          // "GuidNo" is found at index 2 and becomes tag 18. Names not in the table are stored as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSMBusXwjInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSMBusXwjInfoFieldTags[field_ordinal];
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
              // Reached only for a zero tag without a name, which is not a valid field, so parsing
              // stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is embedded as a group. The loop then
              // ends early, after saving any unknown fields collected so far.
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
              // The reader stores the value through the ref and returns whether it read one, which
              // becomes the has-flag. A repeated tag overwrites the earlier value.
              result.hasXwjNo = input.ReadUInt32(ref result.xwjNo_);
              break;
            }
            case 18: {
              result.hasGuidNo = input.ReadBytes(ref result.guidNo_);
              break;
            }
            case 26: {
              result.hasGuidTime = input.ReadBytes(ref result.guidTime_);
              break;
            }
            case 34: {
              result.hasFactorySN = input.ReadBytes(ref result.factorySN_);
              break;
            }
            case 42: {
              result.hasFactoryTime = input.ReadBytes(ref result.factoryTime_);
              break;
            }
            case 50: {
              result.hasSoftVersion = input.ReadBytes(ref result.softVersion_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if some unknown tag was seen, so input with only known
        // tags leaves it as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasXwjNo {
        get { return result.hasXwjNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint XwjNo {
        get { return result.XwjNo; }
        // Assigning through the property goes through SetXwjNo, so the copy-on-write step still
        // runs.
        set { SetXwjNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetXwjNo(uint value) {
        // Must come before the writes below; otherwise they would land in a shared instance such
        // as DefaultInstance.
        PrepareBuilder();
        result.hasXwjNo = true;
        result.xwjNo_ = value;
        return this;
      }

      public Builder ClearXwjNo() {
        PrepareBuilder();
        result.hasXwjNo = false;
        // Resets both flag and value, so the field is no longer written and the getter returns 0
        // again.
        result.xwjNo_ = 0;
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
        // Null is rejected before PrepareBuilder, so a failed set leaves the builder untouched.
        // ClearGuidNo is the way to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidNo = true;
        result.guidNo_ = value;
        return this;
      }

      public Builder ClearGuidNo() {
        PrepareBuilder();
        result.hasGuidNo = false;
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
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuidTime = true;
        result.guidTime_ = value;
        return this;
      }

      public Builder ClearGuidTime() {
        PrepareBuilder();
        result.hasGuidTime = false;
        result.guidTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactorySN {
        get { return result.hasFactorySN; }
      }

      public pb::ByteString FactorySN {
        get { return result.FactorySN; }
        set { SetFactorySN(value); }
      }

      public Builder SetFactorySN(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactorySN = true;
        result.factorySN_ = value;
        return this;
      }

      public Builder ClearFactorySN() {
        PrepareBuilder();
        result.hasFactorySN = false;
        result.factorySN_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasFactoryTime {
        get { return result.hasFactoryTime; }
      }

      public pb::ByteString FactoryTime {
        get { return result.FactoryTime; }
        set { SetFactoryTime(value); }
      }

      public Builder SetFactoryTime(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFactoryTime = true;
        result.factoryTime_ = value;
        return this;
      }

      public Builder ClearFactoryTime() {
        PrepareBuilder();
        result.hasFactoryTime = false;
        result.factoryTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSoftVersion {
        get { return result.hasSoftVersion; }
      }

      public pb::ByteString SoftVersion {
        get { return result.SoftVersion; }
        set { SetSoftVersion(value); }
      }

      /// <summary>
      /// An empty ByteString passes the null check and still sets the has-flag. A zero-length
      /// SoftVersion is then written as tag 50 followed by a length of 0.
      /// </summary>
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
