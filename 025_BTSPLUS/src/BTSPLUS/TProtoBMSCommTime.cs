/*
 * Holds one record made of an optional wrapped unsigned integer (BusesCount, an embedded
 * google.protobuf.UInt32Value message) and four optional unsigned integers. It converts the record
 * to and from the protocol buffer wire format through the Google.ProtocolBuffers runtime. Callers
 * read messages through properties and build them through the nested Builder, which starts on a
 * shared read-only instance and copies it on the first change. A per-field presence flag alone
 * decides whether a field is written, sized or merged. The embedded field differs from the
 * scalars: a repeated occurrence in the input, or a merge, combines with the existing value
 * instead of replacing it.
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
  /// Message TProtoBMSCommTime of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBMSCommTime : pb::GeneratedMessage<TProtoBMSCommTime, TProtoBMSCommTime.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that new builders start from; MergeFrom treats this exact reference as
    /// having nothing to merge.
    /// </summary>
    private static readonly TProtoBMSCommTime defaultInstance;

    /// <summary>
    /// Names must stay in ordinal sort order for the binary search in MergeFrom, and must line up
    /// index by index with the tags array below.
    /// </summary>
    private static readonly string[] _tProtoBMSCommTimeFieldNames;

    /// <summary>
    /// BusesCount is field 1, an embedded message with wire type 2, so (1 &lt;&lt; 3) | 2 = 10.
    /// Rs485ReadNum is field 5 as a varint, so (5 &lt;&lt; 3) | 0 = 40.
    /// </summary>
    private static readonly uint[] _tProtoBMSCommTimeFieldTags;

    static TProtoBMSCommTime() {
      defaultInstance = new TProtoBMSCommTime().MakeReadOnly();
      _tProtoBMSCommTimeFieldNames = new string[] { "BusesCount", "BusesIndex", "Rs485ReadNum", "SingleTimeOut", "TimeOutNum",  };
      _tProtoBMSCommTimeFieldTags = new uint[] { 10, 16, 40, 24, 32,  };
      // The comparison result is discarded. Reading StepInfo.Descriptor forces StepInfo's static
      // setup to run, so the descriptor and accessor table used by this class exist first.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoBMSCommTime() { }

    public static TProtoBMSCommTime DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBMSCommTime DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBMSCommTime ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBMSCommTime__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBMSCommTime, TProtoBMSCommTime.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBMSCommTime__FieldAccessorTable; }
    }

    public const int BusesCountFieldNumber = 1;

    private bool hasBusesCount;

    /// <summary>
    /// Null until set and again after ClearBusesCount. The BusesCount getter substitutes
    /// UInt32Value.DefaultInstance, so callers never receive null from it.
    /// </summary>
    private global::google.protobuf.UInt32Value busesCount_;

    public bool HasBusesCount {
      get { return hasBusesCount; }
    }

    public global::google.protobuf.UInt32Value BusesCount {
      get { return busesCount_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int BusesIndexFieldNumber = 2;

    private bool hasBusesIndex;

    /// <summary>
    /// Zero while unset, and the value the matching clear method restores; the other uint fields
    /// follow the same rule.
    /// </summary>
    private uint busesIndex_ = 0;

    public bool HasBusesIndex {
      get { return hasBusesIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint BusesIndex {
      get { return busesIndex_; }
    }

    public const int SingleTimeOutFieldNumber = 3;

    private bool hasSingleTimeOut;

    private uint singleTimeOut_ = 0;

    public bool HasSingleTimeOut {
      get { return hasSingleTimeOut; }
    }

    [global::System.CLSCompliant(false)]
    public uint SingleTimeOut {
      get { return singleTimeOut_; }
    }

    public const int TimeOutNumFieldNumber = 4;

    private bool hasTimeOutNum;

    private uint timeOutNum_ = 0;

    public bool HasTimeOutNum {
      get { return hasTimeOutNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint TimeOutNum {
      get { return timeOutNum_; }
    }

    public const int Rs485ReadNumFieldNumber = 5;

    private bool hasRs485ReadNum;

    private uint rs485ReadNum_ = 0;

    public bool HasRs485ReadNum {
      get { return hasRs485ReadNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint Rs485ReadNum {
      get { return rs485ReadNum_; }
    }

    /// <summary>
    /// Always true, since no field is required and the embedded BusesCount is not checked either.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // Names are indexed by sorted position, not by field number. SingleTimeOut (field 3) uses
      // field_names[3], TimeOutNum (field 4) uses field_names[4], and Rs485ReadNum (field 5) uses
      // field_names[2].
      string[] field_names = _tProtoBMSCommTimeFieldNames;
      if (hasBusesCount) {
        // BusesCount is written as a length-prefixed nested message, which is why its tag uses
        // wire type 2.
        output.WriteMessage(1, field_names[0], BusesCount);
      }
      if (hasBusesIndex) {
        output.WriteUInt32(2, field_names[1], BusesIndex);
      }
      if (hasSingleTimeOut) {
        output.WriteUInt32(3, field_names[3], SingleTimeOut);
      }
      if (hasTimeOutNum) {
        output.WriteUInt32(4, field_names[4], TimeOutNum);
      }
      if (hasRs485ReadNum) {
        output.WriteUInt32(5, field_names[2], Rs485ReadNum);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached serialized size, where -1 means not yet computed; zero is valid for a message with
    /// nothing set.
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
    /// BusesCount counts its tag, its length prefix and the nested message's own size. Each other
    /// field counts a tag and a varint. The cached total is never reset here, so the fields are
    /// expected to stay unchanged after the first size request.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasBusesCount) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, BusesCount);
      }
      if (hasBusesIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BusesIndex);
      }
      if (hasSingleTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SingleTimeOut);
      }
      if (hasTimeOutNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, TimeOutNum);
      }
      if (hasRs485ReadNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Rs485ReadNum);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoBMSCommTime ParseFrom(pb::ByteString data) {
      // Each ParseFrom overload fills a fresh builder and finishes with BuildParsed, so an
      // existing message is never changed by parsing.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBMSCommTime ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so messages can be read one after
    /// another from a single stream.
    /// </summary>
    public static TProtoBMSCommTime ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBMSCommTime ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the instance unchanged; read-only status lives in the builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoBMSCommTime MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBMSCommTime prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBMSCommTime, TProtoBMSCommTime.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only, so nothing is allocated before the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message; it is copied only when a field is first changed.
      /// </summary>
      internal Builder(TProtoBMSCommTime cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held elsewhere (the default instance, a prototype or a
      /// message already returned), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoBMSCommTime result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. The flag is cleared before
      /// MergeFrom(original) so MergeFrom's own call here does not copy again. On the fresh copy
      /// hasBusesCount is false, so MergeBusesCount stores the original's UInt32Value by reference
      /// rather than copying it.
      /// </summary>
      private TProtoBMSCommTime PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBMSCommTime original = result;
          result = new TProtoBMSCommTime();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBMSCommTime MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default without mutating anything, so messages already built
      /// stay intact.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared between both builders; a writable one is copied so later
      /// edits stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBMSCommTime.Descriptor; }
      }

      public override TProtoBMSCommTime DefaultInstanceForType {
        get { return TProtoBMSCommTime.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only before returning it, so a later setter on this builder works on
      /// a new copy.
      /// </summary>
      public override TProtoBMSCommTime BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type are left to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBMSCommTime) {
          return MergeFrom((TProtoBMSCommTime) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Scalars that are set in other overwrite this builder's values. BusesCount goes through
      /// MergeBusesCount, so it combines with a value already present instead of replacing it.
      /// Merging the default instance does nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoBMSCommTime other) {
        if (other == TProtoBMSCommTime.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasBusesCount) {
          MergeBusesCount(other.BusesCount);
        }
        if (other.HasBusesIndex) {
          BusesIndex = other.BusesIndex;
        }
        if (other.HasSingleTimeOut) {
          SingleTimeOut = other.SingleTimeOut;
        }
        if (other.HasTimeOutNum) {
          TimeOutNum = other.TimeOutNum;
        }
        if (other.HasRs485ReadNum) {
          Rs485ReadNum = other.Rs485ReadNum;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until the input ends or an end-group tag appears. Anything unrecognised
      /// goes into an unknown-field set, created from the current UnknownFields only on first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from a name-keyed reader. The name is mapped to
          // its wire tag through the sorted tables, and a name with no match goes straight to the
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBMSCommTimeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBMSCommTimeFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid in the wire format and ends parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; the unknown
              // fields collected so far are stored first.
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
              // A new sub-builder is seeded with the current BusesCount when one is present and
              // then reads the nested bytes, so a repeated field 1 merges into the earlier value.
              // The result is stored through the BusesCount setter, which also sets the presence
              // flag.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasBusesCount) {
                subBuilder.MergeFrom(BusesCount);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BusesCount = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // The presence flag takes the read's return value, so it is set only when a value
              // was read; the following scalar cases work the same way.
              result.hasBusesIndex = input.ReadUInt32(ref result.busesIndex_);
              break;
            }
            case 24: {
              result.hasSingleTimeOut = input.ReadUInt32(ref result.singleTimeOut_);
              break;
            }
            case 32: {
              result.hasTimeOutNum = input.ReadUInt32(ref result.timeOutNum_);
              break;
            }
            case 40: {
              result.hasRs485ReadNum = input.ReadUInt32(ref result.rs485ReadNum_);
              break;
            }
          }
        }

        // Reached when the input runs out; collected unknown fields replace UnknownFields.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasBusesCount {
        get { return result.hasBusesCount; }
      }

      public global::google.protobuf.UInt32Value BusesCount {
        get { return result.BusesCount; }
        set { SetBusesCount(value); }
      }

      /// <summary>
      /// Rejects null through ThrowHelper and then replaces any existing value outright, unlike
      /// MergeBusesCount.
      /// </summary>
      public Builder SetBusesCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBusesCount = true;
        result.busesCount_ = value;
        return this;
      }

      /// <summary>
      /// Builds the given builder immediately, so later changes to that builder do not reach this
      /// message.
      /// </summary>
      public Builder SetBusesCount(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBusesCount = true;
        result.busesCount_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines only when a non-default value is already present: the existing value is loaded
      /// into a new UInt32Value builder, the fields set in value are merged over it, and the result
      /// replaces it. Otherwise value is stored as it is, by reference. The flag is set in both
      /// cases.
      /// </summary>
      public Builder MergeBusesCount(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBusesCount &&
            result.busesCount_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.busesCount_ = global::google.protobuf.UInt32Value.CreateBuilder(result.busesCount_).MergeFrom(value).BuildPartial();
        } else {
          result.busesCount_ = value;
        }
        result.hasBusesCount = true;
        return this;
      }

      /// <summary>
      /// Sets the field back to null, so the getter again falls back to
      /// UInt32Value.DefaultInstance.
      /// </summary>
      public Builder ClearBusesCount() {
        PrepareBuilder();
        result.hasBusesCount = false;
        result.busesCount_ = null;
        return this;
      }

      public bool HasBusesIndex {
        get { return result.hasBusesIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint BusesIndex {
        get { return result.BusesIndex; }
        set { SetBusesIndex(value); }
      }

      /// <summary>
      /// The scalar setters all copy the result on their first write and set both value and flag;
      /// each Clear method resets the flag and returns the value to zero.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetBusesIndex(uint value) {
        PrepareBuilder();
        result.hasBusesIndex = true;
        result.busesIndex_ = value;
        return this;
      }

      public Builder ClearBusesIndex() {
        PrepareBuilder();
        result.hasBusesIndex = false;
        result.busesIndex_ = 0;
        return this;
      }

      public bool HasSingleTimeOut {
        get { return result.hasSingleTimeOut; }
      }

      [global::System.CLSCompliant(false)]
      public uint SingleTimeOut {
        get { return result.SingleTimeOut; }
        set { SetSingleTimeOut(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSingleTimeOut(uint value) {
        PrepareBuilder();
        result.hasSingleTimeOut = true;
        result.singleTimeOut_ = value;
        return this;
      }

      public Builder ClearSingleTimeOut() {
        PrepareBuilder();
        result.hasSingleTimeOut = false;
        result.singleTimeOut_ = 0;
        return this;
      }

      public bool HasTimeOutNum {
        get { return result.hasTimeOutNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeOutNum {
        get { return result.TimeOutNum; }
        set { SetTimeOutNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeOutNum(uint value) {
        PrepareBuilder();
        result.hasTimeOutNum = true;
        result.timeOutNum_ = value;
        return this;
      }

      public Builder ClearTimeOutNum() {
        PrepareBuilder();
        result.hasTimeOutNum = false;
        result.timeOutNum_ = 0;
        return this;
      }

      public bool HasRs485ReadNum {
        get { return result.hasRs485ReadNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint Rs485ReadNum {
        get { return result.Rs485ReadNum; }
        set { SetRs485ReadNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRs485ReadNum(uint value) {
        PrepareBuilder();
        result.hasRs485ReadNum = true;
        result.rs485ReadNum_ = value;
        return this;
      }

      public Builder ClearRs485ReadNum() {
        PrepareBuilder();
        result.hasRs485ReadNum = false;
        result.rs485ReadNum_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
