/*
 * Holds an immutable message that pairs an unsigned Chl value with a repeated list of
 * TAutoPlcMapStatus messages, and converts it to and from the binary wire format. The nested
 * Builder copies on the first change and freezes the message on build. Freezing also locks the
 * list through MakeReadOnly, so a built message's list can no longer be altered. Lists merge by
 * appending, while Chl is overwritten only when set. Reflection data comes from the ThermostatMap
 * holder, which the static constructor forces to initialize.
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
  /// Message TAutoPlcMapInfo of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAutoPlcMapInfo : pb::GeneratedMessage<TAutoPlcMapInfo, TAutoPlcMapInfo.Builder>, ProtoInterface {
    private static readonly TAutoPlcMapInfo defaultInstance;

    private static readonly string[] _tAutoPlcMapInfoFieldNames;

    private static readonly uint[] _tAutoPlcMapInfoFieldTags;

    static TAutoPlcMapInfo() {
      defaultInstance = new TAutoPlcMapInfo().MakeReadOnly();
      // Names are sorted for the binary search in MergeFrom, and the tags match them in order. Chl
      // is field 1 as a varint, so 1*8+0 = 8. MapInfo is field 2, length-delimited, so 2*8+2 = 18.
      _tAutoPlcMapInfoFieldNames = new string[] { "Chl", "MapInfo",  };
      _tAutoPlcMapInfoFieldTags = new uint[] { 8, 18,  };
      // The discarded comparison only runs ThermostatMap's static initialization, so the
      // descriptor and accessor table below are ready.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    private TAutoPlcMapInfo() { }

    public static TAutoPlcMapInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAutoPlcMapInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAutoPlcMapInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcMapInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAutoPlcMapInfo, TAutoPlcMapInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TAutoPlcMapInfo__FieldAccessorTable; }
    }

    public const int ChlFieldNumber = 1;

    private bool hasChl;

    private uint chl_ = 0;

    public bool HasChl {
      get { return hasChl; }
    }

    [global::System.CLSCompliant(false)]
    public uint Chl {
      get { return chl_; }
    }

    public const int MapInfoFieldNumber = 2;

    /// <summary>
    /// The list stays mutable while a Builder owns this message, and MakeReadOnly freezes it when
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapStatus> mapInfo_ = new pbc::PopsicleList<global::BTSPLUS.TAutoPlcMapStatus>();

    public scg::IList<global::BTSPLUS.TAutoPlcMapStatus> MapInfoList {
      // Returns a read-only view on each call, so callers cannot change the message through it.
      get { return pbc::Lists.AsReadOnly(mapInfo_); }
    }

    public int MapInfoCount {
      get { return mapInfo_.Count; }
    }

    /// <summary>
    /// An index outside 0 to MapInfoCount-1 throws from the list indexer.
    /// </summary>
    public global::BTSPLUS.TAutoPlcMapStatus GetMapInfo(int index) {
      return mapInfo_[index];
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tAutoPlcMapInfoFieldNames;
      if (hasChl) {
        output.WriteUInt32(1, field_names[0], Chl);
      }
      // An empty list writes nothing. Otherwise each element is written as its own field-2 entry.
      if (mapInfo_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], mapInfo_);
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
      if (hasChl) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Chl);
      }
      // Each element costs its tag, a length prefix and its own size. For example, two 5-byte
      // elements cost (1+1+5)*2 = 14, and adding Chl = 3 (tag 1 byte, value 1 byte) makes 16
      // before unknown fields.
      foreach (global::BTSPLUS.TAutoPlcMapStatus element in MapInfoList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TAutoPlcMapInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAutoPlcMapInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezing the list is what makes the built message immutable. Without it, a later AddMapInfo
    /// would reach the list of a message already handed out.
    /// </summary>
    private TAutoPlcMapInfo MakeReadOnly() {
      mapInfo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAutoPlcMapInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAutoPlcMapInfo, TAutoPlcMapInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAutoPlcMapInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TAutoPlcMapInfo result;

      /// <summary>
      /// The new message has a fresh empty list, and MergeFrom appends the original's elements into
      /// it. The builder therefore never writes to the frozen list of the message it copied.
      /// </summary>
      private TAutoPlcMapInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TAutoPlcMapInfo original = result;
          result = new TAutoPlcMapInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAutoPlcMapInfo MessageBeingBuilt {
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
        get { return global::BTSPLUS.TAutoPlcMapInfo.Descriptor; }
      }

      public override TAutoPlcMapInfo DefaultInstanceForType {
        get { return TAutoPlcMapInfo.DefaultInstance; }
      }

      public override TAutoPlcMapInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAutoPlcMapInfo) {
          return MergeFrom((TAutoPlcMapInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// The list is appended to, never replaced. For example, this builder holding [A] merged with
      /// other holding [B, C] gives [A, B, C]. Chl is overwritten only when other has it set.
      /// </summary>
      public override Builder MergeFrom(TAutoPlcMapInfo other) {
        if (other == TAutoPlcMapInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChl) {
          Chl = other.Chl;
        }
        if (other.mapInfo_.Count != 0) {
          result.mapInfo_.Add(other.mapInfo_);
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
            int field_ordinal = global::System.Array.BinarySearch(_tAutoPlcMapInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAutoPlcMapInfoFieldTags[field_ordinal];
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
              result.hasChl = input.ReadUInt32(ref result.chl_);
              break;
            }
            case 18: {
              // Each occurrence of tag 18 parses element data starting from the TAutoPlcMapStatus
              // default and adds it to the list, so repeated occurrences add up in input order.
              input.ReadMessageArray(tag, field_name, result.mapInfo_, global::BTSPLUS.TAutoPlcMapStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChl {
        get { return result.hasChl; }
      }

      [global::System.CLSCompliant(false)]
      public uint Chl {
        get { return result.Chl; }
        set { SetChl(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChl(uint value) {
        PrepareBuilder();
        result.hasChl = true;
        result.chl_ = value;
        return this;
      }

      public Builder ClearChl() {
        PrepareBuilder();
        result.hasChl = false;
        result.chl_ = 0;
        return this;
      }

      /// <summary>
      /// Runs copy-on-write, then returns the live list of the message being built. Changes made
      /// through it go straight into that message until the next build freezes the list.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAutoPlcMapStatus> MapInfoList {
        get { return PrepareBuilder().mapInfo_; }
      }

      /// <summary>
      /// Reads result directly without copying, so this can report the count of a shared frozen
      /// message.
      /// </summary>
      public int MapInfoCount {
        get { return result.MapInfoCount; }
      }

      public global::BTSPLUS.TAutoPlcMapStatus GetMapInfo(int index) {
        return result.GetMapInfo(index);
      }

      /// <summary>
      /// Replaces the element at index in place. The index must already exist, because the list
      /// indexer throws on out-of-range positions.
      /// </summary>
      public Builder SetMapInfo(int index, global::BTSPLUS.TAutoPlcMapStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.mapInfo_[index] = value;
        return this;
      }

      /// <summary>
      /// The builder is built at the moment of the call, so later changes to builderForValue do not
      /// reach this list.
      /// </summary>
      public Builder SetMapInfo(int index, global::BTSPLUS.TAutoPlcMapStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.mapInfo_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// A null value throws before copy-on-write, so the list keeps only non-null elements added
      /// this way.
      /// </summary>
      public Builder AddMapInfo(global::BTSPLUS.TAutoPlcMapStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.mapInfo_.Add(value);
        return this;
      }

      public Builder AddMapInfo(global::BTSPLUS.TAutoPlcMapStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.mapInfo_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order after copy-on-write.
      /// </summary>
      public Builder AddRangeMapInfo(scg::IEnumerable<global::BTSPLUS.TAutoPlcMapStatus> values) {
        PrepareBuilder();
        result.mapInfo_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the list, and Chl keeps its value and flag.
      /// </summary>
      public Builder ClearMapInfo() {
        PrepareBuilder();
        result.mapInfo_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
