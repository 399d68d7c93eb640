/*
 * Holds a message with a repeated list of TProtoOneRt entries and two optional nested messages,
 * WholeMachineRt and ZwjSysInfo, and converts it to and from the protocol buffer wire format. A
 * built message is not changed in place: the nested Builder copies a shared read-only instance on
 * its first change and marks it read-only again in BuildPartial. Parsing runs the Builder's
 * MergeFrom over the input, appending list entries and merging a repeated nested field into the
 * copy read before. WriteTo and SerializedSize walk the fields in number order and add unknown
 * fields kept from parsing, and the nested getters never return null.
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
  /// Message TPacketRtData of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketRtData : pb::GeneratedMessage<TPacketRtData, TPacketRtData.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with a frozen RtData list. Builders and Clear start from it, and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TPacketRtData defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order for Array.BinarySearch; entry i pairs with tag i in
    /// _tPacketRtDataFieldTags.
    /// </summary>
    private static readonly string[] _tPacketRtDataFieldNames;

    /// <summary>
    /// All three fields are length-delimited (wire type 2), giving tags 1*8+2 = 10, 2*8+2 = 18 and
    /// 3*8+2 = 26.
    /// </summary>
    private static readonly uint[] _tPacketRtDataFieldTags;

    static TPacketRtData() {
      defaultInstance = new TPacketRtData().MakeReadOnly();
      _tPacketRtDataFieldNames = new string[] { "RtData", "WholeMachineRt", "ZwjSysInfo",  };
      _tPacketRtDataFieldTags = new uint[] { 10, 18, 26,  };
      // Reads RtData.Descriptor only so that RtData's static initialization runs before the
      // descriptor and accessor table below are read; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private TPacketRtData() { }

    public static TPacketRtData DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketRtData DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketRtData ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TPacketRtData__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketRtData, TPacketRtData.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TPacketRtData__FieldAccessorTable; }
    }

    public const int RtDataFieldNumber = 1;

    /// <summary>
    /// Freezable list, frozen by MakeReadOnly when the message is built; readers outside the
    /// Builder see it only through a read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoOneRt> rtData_ = new pbc::PopsicleList<global::BTSPLUS.TProtoOneRt>();

    public scg::IList<global::BTSPLUS.TProtoOneRt> RtDataList {
      get { return pbc::Lists.AsReadOnly(rtData_); }
    }

    public int RtDataCount {
      get { return rtData_.Count; }
    }

    public global::BTSPLUS.TProtoOneRt GetRtData(int index) {
      return rtData_[index];
    }

    public const int WholeMachineRtFieldNumber = 2;

    /// <summary>
    /// Set when WholeMachineRt was assigned, merged or parsed. WriteTo emits field 2 only then,
    /// even though the getter always returns a message.
    /// </summary>
    private bool hasWholeMachineRt;

    private global::BTSPLUS.TProtoWholeMachineRt wholeMachineRt_;

    public bool HasWholeMachineRt {
      get { return hasWholeMachineRt; }
    }

    public global::BTSPLUS.TProtoWholeMachineRt WholeMachineRt {
      // Falls back to TProtoWholeMachineRt.DefaultInstance when nothing is stored, so callers need
      // no null check; HasWholeMachineRt tells whether the field was set.
      get { return wholeMachineRt_ ?? global::BTSPLUS.TProtoWholeMachineRt.DefaultInstance; }
    }

    public const int ZwjSysInfoFieldNumber = 3;

    private bool hasZwjSysInfo;

    private global::BTSPLUS.TProtoSystemInfo zwjSysInfo_;

    public bool HasZwjSysInfo {
      get { return hasZwjSysInfo; }
    }

    public global::BTSPLUS.TProtoSystemInfo ZwjSysInfo {
      // Same fallback as WholeMachineRt, here to the TProtoSystemInfo default instance when the
      // field is null.
      get { return zwjSysInfo_ ?? global::BTSPLUS.TProtoSystemInfo.DefaultInstance; }
    }

    /// <summary>
    /// Returns true whatever the contents; the nested messages are not checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the returned value is not used.
      CalcSerializedSize();
      string[] field_names = _tPacketRtDataFieldNames;
      // Each list entry is written as its own field 1 record, and an empty list writes nothing.
      if (rtData_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], rtData_);
      }
      if (hasWholeMachineRt) {
        output.WriteMessage(2, field_names[1], WholeMachineRt);
      }
      if (hasZwjSysInfo) {
        output.WriteMessage(3, field_names[2], ZwjSysInfo);
      }
      // Unknown fields from parsing follow the known ones, so they survive a read and a write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; the first computed size is returned on every later call.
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
      // Each entry costs its tag byte, a length varint and its body; an entry with a 5-byte body
      // adds 1 + 1 + 5 = 7.
      foreach (global::BTSPLUS.TProtoOneRt element in RtDataList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      // Counted only when the has-flag is set, which matches what WriteTo emits.
      if (hasWholeMachineRt) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, WholeMachineRt);
      }
      if (hasZwjSysInfo) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, ZwjSysInfo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketRtData ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and then builds. They
      // differ only in input type and in whether an extension registry is passed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketRtData ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketRtData ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then that many bytes as one message, so messages
      // can be read one after another from a stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketRtData ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TPacketRtData MakeReadOnly() {
      // Only the list needs freezing; the nested messages are stored by reference and are not
      // touched here.
      rtData_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until its first change makes a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketRtData prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketRtData, TPacketRtData.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance; nothing is allocated until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketRtData cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already returned by BuildPartial; any change must first
      /// copy it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketRtData result;

      /// <summary>
      /// Copy-on-write step: a read-only result is replaced by a new message, and the old contents
      /// are merged into it.
      /// </summary>
      private TPacketRtData PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketRtData original = result;
          result = new TPacketRtData();
          // Cleared before MergeFrom runs, because MergeFrom calls PrepareBuilder again and would
          // otherwise recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Goes through PrepareBuilder, so any change the base class makes here lands in a private
      /// copy.
      /// </summary>
      protected override TPacketRtData MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all contents by pointing back at the default instance without copying.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result is shared by both builders. A writable one is merged into a new
        // builder instead, so later changes stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketRtData.Descriptor; }
      }

      public override TPacketRtData DefaultInstanceForType {
        get { return TPacketRtData.DefaultInstance; }
      }

      public override TPacketRtData BuildPartial() {
        // Already read-only: the same instance comes back unchanged.
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result read-only before returning it, so the next change through this builder
        // copies it instead of altering the built message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketRtData) {
          return MergeFrom((TPacketRtData) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketRtData other) {
        // A reference check only; merging the default instance would add nothing.
        if (other == TPacketRtData.DefaultInstance) return this;
        PrepareBuilder();
        if (other.rtData_.Count != 0) {
          // Entries from other are appended after this builder's own, so two entries on each side
          // give four.
          result.rtData_.Add(other.rtData_);
        }
        // Nested messages are merged field by field through MergeWholeMachineRt and
        // MergeZwjSysInfo, not replaced.
        if (other.HasWholeMachineRt) {
          MergeWholeMachineRt(other.WholeMachineRt);
        }
        if (other.HasZwjSysInfo) {
          MergeZwjSysInfo(other.ZwjSysInfo);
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
          // Name-keyed input: a known name becomes its tag and goes through the switch, while an
          // unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketRtDataFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketRtDataFieldTags[field_ordinal];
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
              // Tag 0 that carries no name is not a valid field and aborts the read.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes a message read as a group, so reading stops and the
              // unknown fields gathered so far are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Other fields go into the unknown set, seeded from the existing UnknownFields on
              // first use, so that WriteTo can emit them again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Reads the TProtoOneRt entries for this tag and appends them to the list.
              input.ReadMessageArray(tag, field_name, result.rtData_, global::BTSPLUS.TProtoOneRt.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              global::BTSPLUS.TProtoWholeMachineRt.Builder subBuilder = global::BTSPLUS.TProtoWholeMachineRt.CreateBuilder();
              // When field 2 appears again in the input, the sub-builder is seeded with the value
              // already read, so the new occurrence merges into it instead of replacing it.
              if (result.hasWholeMachineRt) {
                subBuilder.MergeFrom(WholeMachineRt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The setter goes through SetWholeMachineRt, which also sets the has-flag.
              WholeMachineRt = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              // Field 3 gets the same merge-on-repeat handling, through a TProtoSystemInfo
              // sub-builder.
              global::BTSPLUS.TProtoSystemInfo.Builder subBuilder = global::BTSPLUS.TProtoSystemInfo.CreateBuilder();
              if (result.hasZwjSysInfo) {
                subBuilder.MergeFrom(ZwjSysInfo);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ZwjSysInfo = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Publishes the unknown fields collected during the read; if none were met, the existing
        // set stays as it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoOneRt> RtDataList {
        // Returns the live list after making result private, so edits through it change the
        // message being built.
        get { return PrepareBuilder().rtData_; }
      }

      public int RtDataCount {
        // Reads from result without PrepareBuilder, so reading never triggers a copy.
        get { return result.RtDataCount; }
      }

      public global::BTSPLUS.TProtoOneRt GetRtData(int index) {
        return result.GetRtData(index);
      }

      public Builder SetRtData(int index, global::BTSPLUS.TProtoOneRt value) {
        // Null is rejected before any copy of result is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rtData_[index] = value;
        return this;
      }

      public Builder SetRtData(int index, global::BTSPLUS.TProtoOneRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores what Build returns for the given builder, not the builder itself.
        result.rtData_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddRtData(global::BTSPLUS.TProtoOneRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.rtData_.Add(value);
        return this;
      }

      public Builder AddRtData(global::BTSPLUS.TProtoOneRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.rtData_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeRtData(scg::IEnumerable<global::BTSPLUS.TProtoOneRt> values) {
        PrepareBuilder();
        result.rtData_.Add(values);
        return this;
      }

      public Builder ClearRtData() {
        PrepareBuilder();
        result.rtData_.Clear();
        return this;
      }

      public bool HasWholeMachineRt {
        get { return result.hasWholeMachineRt; }
      }

      public global::BTSPLUS.TProtoWholeMachineRt WholeMachineRt {
        get { return result.WholeMachineRt; }
        set { SetWholeMachineRt(value); }
      }

      /// <summary>
      /// Replaces any stored value outright; MergeWholeMachineRt is the combining form.
      /// </summary>
      public Builder SetWholeMachineRt(global::BTSPLUS.TProtoWholeMachineRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWholeMachineRt = true;
        result.wholeMachineRt_ = value;
        return this;
      }

      public Builder SetWholeMachineRt(global::BTSPLUS.TProtoWholeMachineRt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWholeMachineRt = true;
        result.wholeMachineRt_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWholeMachineRt(global::BTSPLUS.TProtoWholeMachineRt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // If a non-default value is already stored, the two are combined through a builder seeded
        // with the stored value; otherwise value is stored as it is. Either way the field counts
        // as set afterwards.
        if (result.hasWholeMachineRt &&
            result.wholeMachineRt_ != global::BTSPLUS.TProtoWholeMachineRt.DefaultInstance) {
            result.wholeMachineRt_ = global::BTSPLUS.TProtoWholeMachineRt.CreateBuilder(result.wholeMachineRt_).MergeFrom(value).BuildPartial();
        } else {
          result.wholeMachineRt_ = value;
        }
        result.hasWholeMachineRt = true;
        return this;
      }

      public Builder ClearWholeMachineRt() {
        PrepareBuilder();
        result.hasWholeMachineRt = false;
        // Stores null, so the getter falls back to the default instance and HasWholeMachineRt
        // reads false.
        result.wholeMachineRt_ = null;
        return this;
      }

      public bool HasZwjSysInfo {
        get { return result.hasZwjSysInfo; }
      }

      public global::BTSPLUS.TProtoSystemInfo ZwjSysInfo {
        get { return result.ZwjSysInfo; }
        set { SetZwjSysInfo(value); }
      }

      public Builder SetZwjSysInfo(global::BTSPLUS.TProtoSystemInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasZwjSysInfo = true;
        result.zwjSysInfo_ = value;
        return this;
      }

      public Builder SetZwjSysInfo(global::BTSPLUS.TProtoSystemInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasZwjSysInfo = true;
        result.zwjSysInfo_ = builderForValue.Build();
        return this;
      }

      public Builder MergeZwjSysInfo(global::BTSPLUS.TProtoSystemInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Same rule as MergeWholeMachineRt: combine with a stored non-default value, otherwise
        // store value directly.
        if (result.hasZwjSysInfo &&
            result.zwjSysInfo_ != global::BTSPLUS.TProtoSystemInfo.DefaultInstance) {
            result.zwjSysInfo_ = global::BTSPLUS.TProtoSystemInfo.CreateBuilder(result.zwjSysInfo_).MergeFrom(value).BuildPartial();
        } else {
          result.zwjSysInfo_ = value;
        }
        result.hasZwjSysInfo = true;
        return this;
      }

      public Builder ClearZwjSysInfo() {
        PrepareBuilder();
        result.hasZwjSysInfo = false;
        // Stores null, so ZwjSysInfo reads as the TProtoSystemInfo default instance until it is
        // set again.
        result.zwjSysInfo_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
