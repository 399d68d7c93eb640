#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSPLUS {
  #region Messages
  /// <summary>
  /// Message TProtoGarravexRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoGarravexRt : pb::GeneratedMessage<TProtoGarravexRt, TProtoGarravexRt.Builder>, ProtoInterface {
    private static readonly TProtoGarravexRt defaultInstance;

    private static readonly string[] _tProtoGarravexRtFieldNames;

    private static readonly uint[] _tProtoGarravexRtFieldTags;

    static TProtoGarravexRt() {
      defaultInstance = new TProtoGarravexRt().MakeReadOnly();
      _tProtoGarravexRtFieldNames = new string[] { "AuxChlNo", "DbcBuf",  };
      _tProtoGarravexRtFieldTags = new uint[] { 8, 18,  };
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    private TProtoGarravexRt() { }

    public static TProtoGarravexRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoGarravexRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoGarravexRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoGarravexRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoGarravexRt, TProtoGarravexRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoGarravexRt__FieldAccessorTable; }
    }

    public const int AuxChlNoFieldNumber = 1;

    private bool hasAuxChlNo;

    private uint auxChlNo_ = 0;

    public bool HasAuxChlNo {
      get { return hasAuxChlNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint AuxChlNo {
      get { return auxChlNo_; }
    }

    public const int GarravexBufFieldNumber = 2;

    private bool hasGarravexBuf;

    private pb::ByteString garravexBuf_ = pb::ByteString.Empty;

    public bool HasGarravexBuf {
      get { return hasGarravexBuf; }
    }

    public pb::ByteString GarravexBuf {
      get { return garravexBuf_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoGarravexRtFieldNames;
      if (hasAuxChlNo) {
        output.WriteUInt32(1, field_names[0], AuxChlNo);
      }
      if (hasGarravexBuf) {
        output.WriteBytes(2, field_names[1], GarravexBuf);
      }
      UnknownFields.WriteTo(output);
    }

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
      if (hasAuxChlNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, AuxChlNo);
      }
      if (hasGarravexBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, GarravexBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoGarravexRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoGarravexRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoGarravexRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoGarravexRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoGarravexRt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoGarravexRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoGarravexRt, TProtoGarravexRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoGarravexRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoGarravexRt result;

      private TProtoGarravexRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoGarravexRt original = result;
          result = new TProtoGarravexRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoGarravexRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoGarravexRt.Descriptor; }
      }

      public override TProtoGarravexRt DefaultInstanceForType {
        get { return TProtoGarravexRt.DefaultInstance; }
      }

      public override TProtoGarravexRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoGarravexRt) {
          return MergeFrom((TProtoGarravexRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoGarravexRt other) {
        if (other == TProtoGarravexRt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasAuxChlNo) {
          AuxChlNo = other.AuxChlNo;
        }
        if (other.HasGarravexBuf) {
          GarravexBuf = other.GarravexBuf;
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
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoGarravexRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoGarravexRtFieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
              result.hasAuxChlNo = input.ReadUInt32(ref result.auxChlNo_);
              break;
            }
            case 18: {
              result.hasGarravexBuf = input.ReadBytes(ref result.garravexBuf_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasAuxChlNo {
        get { return result.hasAuxChlNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint AuxChlNo {
        get { return result.AuxChlNo; }
        set { SetAuxChlNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAuxChlNo(uint value) {
        PrepareBuilder();
        result.hasAuxChlNo = true;
        result.auxChlNo_ = value;
        return this;
      }

      public Builder ClearAuxChlNo() {
        PrepareBuilder();
        result.hasAuxChlNo = false;
        result.auxChlNo_ = 0;
        return this;
      }

      public bool HasGarravexBuf {
        get { return result.hasGarravexBuf; }
      }

      public pb::ByteString GarravexBuf {
        get { return result.GarravexBuf; }
        set { SetGarravexBuf(value); }
      }

      public Builder SetGarravexBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGarravexBuf = true;
        result.garravexBuf_ = value;
        return this;
      }

      public Builder ClearGarravexBuf() {
        PrepareBuilder();
        result.hasGarravexBuf = false;
        result.garravexBuf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
