/*
 * Holds four optional adapter fields, two unsigned integers and two byte strings, as an immutable
 * message, and moves them to and from the protocol buffer wire format. Instances come only through
 * the nested Builder. The Builder starts by sharing a read-only message and copies it on the first
 * change, so a message already handed out is never altered through its builder. ParseFrom feeds a
 * fresh Builder's MergeFrom, which reads tags until input ends and fills the fields or the
 * unknown-field set. WriteTo and CalcSerializedSize walk the same four fields in field-number
 * order, each guarded by its has-flag.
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
  /// Message ExtAdapterInfo of DevInfo.proto (BTSPLUS.Proto.DevInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ExtAdapterInfo : pb::GeneratedMessage<ExtAdapterInfo, ExtAdapterInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false, used as the Builder's starting point and as
    /// the early-exit sentinel in MergeFrom.
    /// </summary>
    private static readonly ExtAdapterInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal sorted order because MergeFrom binary-searches it; each index pairs with the
    /// tag at the same index in _extAdapterInfoFieldTags, so both arrays must change together.
    /// </summary>
    private static readonly string[] _extAdapterInfoFieldNames;

    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type: 34 is field 4
    /// with type 2 (length-delimited), and 8 is field 1 with type 0 (varint).
    /// </summary>
    private static readonly uint[] _extAdapterInfoFieldTags;

    static ExtAdapterInfo() {
      defaultInstance = new ExtAdapterInfo().MakeReadOnly();
      _extAdapterInfoFieldNames = new string[] { "AdapterConfigFileGUID", "AdapterType", "AdapterZwjIP", "ProtocolVer",  };
      _extAdapterInfoFieldTags = new uint[] { 34, 16, 26, 8,  };
      // Reading DevInfo.Descriptor runs that class's static initialization, so the tables that
      // Descriptor and InternalFieldAccessors return are ready; the comparison result itself is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.Proto.DevInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so outside code gets instances only from DefaultInstance, parsing or a Builder.
    /// </summary>
    private ExtAdapterInfo() { }

    public static ExtAdapterInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override ExtAdapterInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ExtAdapterInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_ExtAdapterInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ExtAdapterInfo, ExtAdapterInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.Proto.DevInfo.internal__static_BTSPLUS_ExtAdapterInfo__FieldAccessorTable; }
    }

    public const int ProtocolVerFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so an explicit 0 still counts as set and is
    /// written.
    /// </summary>
    private bool hasProtocolVer;

    private uint protocolVer_ = 0;

    public bool HasProtocolVer {
      get { return hasProtocolVer; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProtocolVer {
      get { return protocolVer_; }
    }

    public const int AdapterTypeFieldNumber = 2;

    private bool hasAdapterType;

    private uint adapterType_ = 0;

    public bool HasAdapterType {
      get { return hasAdapterType; }
    }

    [global::System.CLSCompliant(false)]
    public uint AdapterType {
      get { return adapterType_; }
    }

    public const int AdapterZwjIPFieldNumber = 3;

    private bool hasAdapterZwjIP;

    /// <summary>
    /// Starts as the empty byte string rather than null, and the Builder setter rejects null, so
    /// readers need no null check.
    /// </summary>
    private pb::ByteString adapterZwjIP_ = pb::ByteString.Empty;

    public bool HasAdapterZwjIP {
      get { return hasAdapterZwjIP; }
    }

    public pb::ByteString AdapterZwjIP {
      get { return adapterZwjIP_; }
    }

    public const int AdapterConfigFileGUIDFieldNumber = 4;

    private bool hasAdapterConfigFileGUID;

    private pb::ByteString adapterConfigFileGUID_ = pb::ByteString.Empty;

    public bool HasAdapterConfigFileGUID {
      get { return hasAdapterConfigFileGUID; }
    }

    public pb::ByteString AdapterConfigFileGUID {
      get { return adapterConfigFileGUID_; }
    }

    public override bool IsInitialized {
      get {
        // No field is required, so a message always counts as initialized and building never fails
        // on this check.
        return true;
      }
    }

    /// <summary>
    /// Unset fields take no bytes. The names are picked from the sorted array by index, hence the
    /// order 3, 1, 2, 0. Unknown fields read earlier are written back last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _extAdapterInfoFieldNames;
      if (hasProtocolVer) {
        output.WriteUInt32(1, field_names[3], ProtocolVer);
      }
      if (hasAdapterType) {
        output.WriteUInt32(2, field_names[1], AdapterType);
      }
      if (hasAdapterZwjIP) {
        output.WriteBytes(3, field_names[2], AdapterZwjIP);
      }
      if (hasAdapterConfigFileGUID) {
        output.WriteBytes(4, field_names[0], AdapterConfigFileGUID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; any real size is zero or more.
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
    /// Example: with only ProtocolVer set, to 0, the tag takes one byte and the varint one more, so
    /// the size is 2. The sum is cached, and later calls return it without recounting.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasProtocolVer) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ProtocolVer);
      }
      if (hasAdapterType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, AdapterType);
      }
      if (hasAdapterZwjIP) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, AdapterZwjIP);
      }
      if (hasAdapterConfigFileGUID) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, AdapterConfigFileGUID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a new Builder and then calls BuildParsed on it; the
    /// byte-string, array and stream forms differ only in the source handed to MergeFrom.
    /// </summary>
    public static ExtAdapterInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ExtAdapterInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// each other on one stream.
    /// </summary>
    public static ExtAdapterInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ExtAdapterInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Makes no copy and changes nothing; read-only status lives in the Builder's resultIsReadOnly
    /// flag instead.
    /// </summary>
    private ExtAdapterInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message read-only and copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ExtAdapterInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ExtAdapterInfo, ExtAdapterInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the empty default message; nothing is allocated until a setter or merge
      /// calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ExtAdapterInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ExtAdapterInfo result;

      /// <summary>
      /// Copy-on-write step: when result is shared, this swaps in a new empty message, clears the
      /// flag and then merges the old values in. Clearing the flag before MergeFrom makes
      /// MergeFrom's own PrepareBuilder call fall through instead of copying again. Merging the
      /// default instance returns at once, leaving the new message empty.
      /// </summary>
      private ExtAdapterInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          ExtAdapterInfo original = result;
          result = new ExtAdapterInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ExtAdapterInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing the default instance rather than resetting fields in place, so a
      /// message built earlier keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again by the clone. An unshared one is copied, so the two
      /// builders never edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.ExtAdapterInfo.Descriptor; }
      }

      public override ExtAdapterInfo DefaultInstanceForType {
        get { return ExtAdapterInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before handing it out. Any later setter on this builder then
      /// copies first, and the returned message stays as it was.
      /// </summary>
      public override ExtAdapterInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ExtAdapterInfo) {
          return MergeFrom((ExtAdapterInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ExtAdapterInfo other) {
        // Merging the empty default changes nothing, so it skips the copy. Only fields whose
        // has-flag is set in other overwrite ours; unset ones keep our values.
        if (other == ExtAdapterInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasProtocolVer) {
          ProtocolVer = other.ProtocolVer;
        }
        if (other.HasAdapterType) {
          AdapterType = other.AdapterType;
        }
        if (other.HasAdapterZwjIP) {
          AdapterZwjIP = other.AdapterZwjIP;
        }
        if (other.HasAdapterConfigFileGUID) {
          AdapterConfigFileGUID = other.AdapterConfigFileGUID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until ReadTag returns false at the end of input.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-keyed input. The name is looked up and swapped
          // for its wire tag: for example, AdapterType is at index 1 and becomes tag 16, which the
          // switch reads as field 2.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_extAdapterInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _extAdapterInfoFieldTags[field_ordinal];
            else {
              // The unknown-field builder is made only on first need, seeded with fields already
              // held, and stored back only once reading stops.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag that a name lookup did not replace is never valid on the wire.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a nested group, so control
              // returns without reading further.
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
              // ReadUInt32 fills the field in place, and its return value becomes the has-flag.
              result.hasProtocolVer = input.ReadUInt32(ref result.protocolVer_);
              break;
            }
            case 16: {
              result.hasAdapterType = input.ReadUInt32(ref result.adapterType_);
              break;
            }
            case 26: {
              result.hasAdapterZwjIP = input.ReadBytes(ref result.adapterZwjIP_);
              break;
            }
            case 34: {
              result.hasAdapterConfigFileGUID = input.ReadBytes(ref result.adapterConfigFileGUID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasProtocolVer {
        get { return result.hasProtocolVer; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProtocolVer {
        get { return result.ProtocolVer; }
        set { SetProtocolVer(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProtocolVer(uint value) {
        PrepareBuilder();
        result.hasProtocolVer = true;
        result.protocolVer_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so the field is left out of WriteTo and the size.
      /// </summary>
      public Builder ClearProtocolVer() {
        PrepareBuilder();
        result.hasProtocolVer = false;
        result.protocolVer_ = 0;
        return this;
      }

      public bool HasAdapterType {
        get { return result.hasAdapterType; }
      }

      [global::System.CLSCompliant(false)]
      public uint AdapterType {
        get { return result.AdapterType; }
        set { SetAdapterType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAdapterType(uint value) {
        PrepareBuilder();
        result.hasAdapterType = true;
        result.adapterType_ = value;
        return this;
      }

      public Builder ClearAdapterType() {
        PrepareBuilder();
        result.hasAdapterType = false;
        result.adapterType_ = 0;
        return this;
      }

      public bool HasAdapterZwjIP {
        get { return result.hasAdapterZwjIP; }
      }

      public pb::ByteString AdapterZwjIP {
        get { return result.AdapterZwjIP; }
        set { SetAdapterZwjIP(value); }
      }

      public Builder SetAdapterZwjIP(pb::ByteString value) {
        // Null is rejected before PrepareBuilder, so a failed call leaves the builder's shared
        // message uncopied.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAdapterZwjIP = true;
        result.adapterZwjIP_ = value;
        return this;
      }

      public Builder ClearAdapterZwjIP() {
        PrepareBuilder();
        result.hasAdapterZwjIP = false;
        result.adapterZwjIP_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasAdapterConfigFileGUID {
        get { return result.hasAdapterConfigFileGUID; }
      }

      public pb::ByteString AdapterConfigFileGUID {
        get { return result.AdapterConfigFileGUID; }
        set { SetAdapterConfigFileGUID(value); }
      }

      public Builder SetAdapterConfigFileGUID(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAdapterConfigFileGUID = true;
        result.adapterConfigFileGUID_ = value;
        return this;
      }

      public Builder ClearAdapterConfigFileGUID() {
        PrepareBuilder();
        result.hasAdapterConfigFileGUID = false;
        result.adapterConfigFileGUID_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
