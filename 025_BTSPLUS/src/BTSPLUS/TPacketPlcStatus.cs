/*
 * Defines TPacketPlcStatus, a Protocol Buffers message holding two uint32 fields, PlcType and
 * CommStatus, and five nested messages (N2, N128, MTW, AU, Air), together with its mutable
 * Builder. Every field has a has-flag, so an unset field is not written, and an unset field
 * differs from one explicitly set to zero. A message is read by creating a Builder, merging stream
 * data into it and calling BuildParsed. It is written by WriteTo, which uses the memoized size
 * from CalcSerializedSize. The Builder shares an existing instance until its first change, then
 * copies it (copy-on-write), so built messages are not changed by later builder calls.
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
  /// Message TPacketPlcStatus of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketPlcStatus : pb::GeneratedMessage<TPacketPlcStatus, TPacketPlcStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance that every field-less Builder starts from; nested getters and merge
    /// shortcuts compare against default instances like this one.
    /// </summary>
    private static readonly TPacketPlcStatus defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order ("AU" sorts before "Air" because 'U' &lt; 'i', and "N128"
    /// before "N2" because '1' &lt; '2'). This order is needed because MergeFrom finds names here
    /// with Array.BinarySearch.
    /// </summary>
    private static readonly string[] _tPacketPlcStatusFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names above, each (field number &lt;&lt; 3) | wire type.
    /// For example, "PlcType" is field 1 as a varint, 1&lt;&lt;3|0 = 8, and "AU" is field 6
    /// length-delimited, 6&lt;&lt;3|2 = 50.
    /// </summary>
    private static readonly uint[] _tPacketPlcStatusFieldTags;

    static TPacketPlcStatus() {
      defaultInstance = new TPacketPlcStatus().MakeReadOnly();
      _tPacketPlcStatusFieldNames = new string[] { "AU", "Air", "CommStatus", "MTW", "N128", "N2", "PlcType",  };
      _tPacketPlcStatusFieldTags = new uint[] { 50, 58, 16, 42, 34, 26, 8,  };
      // The result is discarded. Reading PlcStatusInfo.Descriptor only forces that class's static
      // initialization, so the descriptor and accessor tables used below exist before any instance
      // is used.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so new instances come only from the static constructor and from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TPacketPlcStatus() { }

    public static TPacketPlcStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketPlcStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketPlcStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TPacketPlcStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketPlcStatus, TPacketPlcStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TPacketPlcStatus__FieldAccessorTable; }
    }

    public const int PlcTypeFieldNumber = 1;

    private bool hasPlcType;

    /// <summary>
    /// Stays 0 while unset; hasPlcType, not this value, decides whether the field is serialized or
    /// merged.
    /// </summary>
    private uint plcType_ = 0;

    public bool HasPlcType {
      get { return hasPlcType; }
    }

    [global::System.CLSCompliant(false)]
    public uint PlcType {
      get { return plcType_; }
    }

    public const int CommStatusFieldNumber = 2;

    private bool hasCommStatus;

    private uint commStatus_ = 0;

    public bool HasCommStatus {
      get { return hasCommStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint CommStatus {
      get { return commStatus_; }
    }

    public const int N2FieldNumber = 3;

    private bool hasN2;

    /// <summary>
    /// Null while the field is unset or after ClearN2; the N2 getter hides this.
    /// </summary>
    private global::BTSPLUS.TProtoPlcStatus_N2 n2_;

    public bool HasN2 {
      get { return hasN2; }
    }

    public global::BTSPLUS.TProtoPlcStatus_N2 N2 {
      // Never returns null. An unset field reads as the N2 default instance, so callers must use
      // HasN2 to tell unset from empty.
      get { return n2_ ?? global::BTSPLUS.TProtoPlcStatus_N2.DefaultInstance; }
    }

    public const int N128FieldNumber = 4;

    private bool hasN128;

    private global::BTSPLUS.TProtoPlcStatus_N128 n128_;

    public bool HasN128 {
      get { return hasN128; }
    }

    public global::BTSPLUS.TProtoPlcStatus_N128 N128 {
      get { return n128_ ?? global::BTSPLUS.TProtoPlcStatus_N128.DefaultInstance; }
    }

    public const int MTWFieldNumber = 5;

    private bool hasMTW;

    private global::BTSPLUS.TProtoPlcStatus_MTW mTW_;

    public bool HasMTW {
      get { return hasMTW; }
    }

    public global::BTSPLUS.TProtoPlcStatus_MTW MTW {
      get { return mTW_ ?? global::BTSPLUS.TProtoPlcStatus_MTW.DefaultInstance; }
    }

    public const int AUFieldNumber = 6;

    private bool hasAU;

    private global::BTSPLUS.TProtoPlcStatus_AU aU_;

    public bool HasAU {
      get { return hasAU; }
    }

    public global::BTSPLUS.TProtoPlcStatus_AU AU {
      get { return aU_ ?? global::BTSPLUS.TProtoPlcStatus_AU.DefaultInstance; }
    }

    public const int AirFieldNumber = 7;

    private bool hasAir;

    private global::BTSPLUS.TProtoPlcStatus_Air air_;

    public bool HasAir {
      get { return hasAir; }
    }

    public global::BTSPLUS.TProtoPlcStatus_Air Air {
      get { return air_ ?? global::BTSPLUS.TProtoPlcStatus_Air.DefaultInstance; }
    }

    /// <summary>
    /// Returns true unconditionally, so the initialization check puts no required-field rule on
    /// building or parsing this message.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only fields whose has-flag is set, in ascending field-number order, then any unknown
    /// fields kept from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the return value is not needed here.
      CalcSerializedSize();
      string[] field_names = _tPacketPlcStatusFieldNames;
      if (hasPlcType) {
        // field_names is indexed by sorted position, not field number: index 6 is "PlcType", 2 is
        // "CommStatus", 5 "N2", 4 "N128", 3 "MTW", 0 "AU", 1 "Air".
        output.WriteUInt32(1, field_names[6], PlcType);
      }
      if (hasCommStatus) {
        output.WriteUInt32(2, field_names[2], CommStatus);
      }
      if (hasN2) {
        output.WriteMessage(3, field_names[5], N2);
      }
      if (hasN128) {
        output.WriteMessage(4, field_names[4], N128);
      }
      if (hasMTW) {
        output.WriteMessage(5, field_names[3], MTW);
      }
      if (hasAU) {
        output.WriteMessage(6, field_names[0], AU);
      }
      if (hasAir) {
        output.WriteMessage(7, field_names[1], Air);
      }
      // Unknown fields are written back unchanged, so data from fields this type does not know
      // survives a parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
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
    /// Adds the tag-plus-value size of each set field, including the length prefix of each nested
    /// message, then the unknown fields. It stores the total so later calls return it directly. A
    /// message with only PlcType = 5 gives 1 byte of tag plus 1 byte of varint, for 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlcType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, PlcType);
      }
      if (hasCommStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CommStatus);
      }
      if (hasN2) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, N2);
      }
      if (hasN128) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, N128);
      }
      if (hasMTW) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, MTW);
      }
      if (hasAU) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, AU);
      }
      if (hasAir) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, Air);
      }
      // Unknown fields count toward the size because WriteTo also emits them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketPlcStatus ParseFrom(pb::ByteString data) {
      // All ParseFrom overloads follow the same path: a fresh Builder merges the input, and
      // BuildParsed returns the finished message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketPlcStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static TPacketPlcStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketPlcStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Does not freeze anything and returns the same object; protection from later changes comes
    /// from the Builder's resultIsReadOnly flag.
    /// </summary>
    private TPacketPlcStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance and only copies it when first changed, so ToBuilder
    /// costs nothing until a setter runs.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketPlcStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketPlcStatus, TPacketPlcStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by pointing at the shared default instance, marked read-only so that the first
      /// change copies it instead of altering the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given prototype; as in the parameterless constructor, the first change triggers
      /// a copy.
      /// </summary>
      internal Builder(TPacketPlcStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared or already built instance that must not be changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message under construction; mutated directly only after PrepareBuilder has cleared
      /// resultIsReadOnly.
      /// </summary>
      private TPacketPlcStatus result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. If result is shared, it allocates a new
      /// message and merges the old contents into it.
      /// </summary>
      private TPacketPlcStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketPlcStatus original = result;
          result = new TPacketPlcStatus();
          resultIsReadOnly = false;
          // No recursion happens here: resultIsReadOnly is already false, so the PrepareBuilder
          // call inside MergeFrom returns immediately. A default-instance original is skipped by
          // MergeFrom's early return.
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketPlcStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all set fields by pointing back at the shared default instance instead of clearing
      /// each field.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A result being edited is copied by
      /// merging, so later changes on either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketPlcStatus.Descriptor; }
      }

      public override TPacketPlcStatus DefaultInstanceForType {
        get { return TPacketPlcStatus.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so any later setter on this builder copies
      /// first and the returned message stays as it is.
      /// </summary>
      public override TPacketPlcStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Same-type messages use the typed field-by-field merge below; any other IMessage goes to
      /// the base class's descriptor-based merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketPlcStatus) {
          return MergeFrom((TPacketPlcStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketPlcStatus other) {
        // Merging the empty default changes nothing, so the early return also avoids an unneeded
        // copy in PrepareBuilder.
        if (other == TPacketPlcStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlcType) {
          // Scalars set in other overwrite this builder's values; scalars unset in other leave
          // them as they are.
          PlcType = other.PlcType;
        }
        if (other.HasCommStatus) {
          CommStatus = other.CommStatus;
        }
        if (other.HasN2) {
          // Nested messages are merged recursively rather than replaced, through MergeN2 and its
          // siblings.
          MergeN2(other.N2);
        }
        if (other.HasN128) {
          MergeN128(other.N128);
        }
        if (other.HasMTW) {
          MergeMTW(other.MTW);
        }
        if (other.HasAU) {
          MergeAU(other.AU);
        }
        if (other.HasAir) {
          MergeAir(other.Air);
        }
        // Unknown fields from both messages are combined, so neither side's unrecognized data is
        // lost.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each known tag reads its
      /// field, and anything else is kept in an unknown-field set that is created on first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag can also report a field name with tag 0 for inputs that identify fields by name
        // rather than number.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // Maps a named field to its wire tag, using the sorted name table and its parallel tag
            // table. An unknown name is kept as an unknown field and the loop moves to the next
            // tag.
            int field_ordinal = global::System.Array.BinarySearch(_tPacketPlcStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketPlcStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no usable name is not valid protobuf and stops parsing with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group. Collected unknown
              // fields are saved before returning so they are not lost.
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
              // Sets both value and has-flag; the flag takes ReadUInt32's return value.
              result.hasPlcType = input.ReadUInt32(ref result.plcType_);
              break;
            }
            case 16: {
              result.hasCommStatus = input.ReadUInt32(ref result.commStatus_);
              break;
            }
            // Tag 26 is field 3 length-delimited (3<<3|2). If field 3 appears more than once, each
            // occurrence is merged into what was already read instead of replacing it.
            case 26: {
              global::BTSPLUS.TProtoPlcStatus_N2.Builder subBuilder = global::BTSPLUS.TProtoPlcStatus_N2.CreateBuilder();
              if (result.hasN2) {
                subBuilder.MergeFrom(N2);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Goes through the N2 setter, so hasN2 is set and the copy-on-write rule is
              // followed.
              N2 = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::BTSPLUS.TProtoPlcStatus_N128.Builder subBuilder = global::BTSPLUS.TProtoPlcStatus_N128.CreateBuilder();
              if (result.hasN128) {
                subBuilder.MergeFrom(N128);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              N128 = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              global::BTSPLUS.TProtoPlcStatus_MTW.Builder subBuilder = global::BTSPLUS.TProtoPlcStatus_MTW.CreateBuilder();
              if (result.hasMTW) {
                subBuilder.MergeFrom(MTW);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              MTW = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::BTSPLUS.TProtoPlcStatus_AU.Builder subBuilder = global::BTSPLUS.TProtoPlcStatus_AU.CreateBuilder();
              if (result.hasAU) {
                subBuilder.MergeFrom(AU);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AU = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::BTSPLUS.TProtoPlcStatus_Air.Builder subBuilder = global::BTSPLUS.TProtoPlcStatus_Air.CreateBuilder();
              if (result.hasAir) {
                subBuilder.MergeFrom(Air);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Air = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Saves unknown fields gathered in the loop; without this assignment they would be dropped
        // at the end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPlcType {
        get { return result.hasPlcType; }
      }

      [global::System.CLSCompliant(false)]
      public uint PlcType {
        get { return result.PlcType; }
        set { SetPlcType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPlcType(uint value) {
        PrepareBuilder();
        result.hasPlcType = true;
        result.plcType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value; afterwards the field is neither written nor merged.
      /// </summary>
      public Builder ClearPlcType() {
        PrepareBuilder();
        result.hasPlcType = false;
        result.plcType_ = 0;
        return this;
      }

      public bool HasCommStatus {
        get { return result.hasCommStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint CommStatus {
        get { return result.CommStatus; }
        set { SetCommStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCommStatus(uint value) {
        PrepareBuilder();
        result.hasCommStatus = true;
        result.commStatus_ = value;
        return this;
      }

      public Builder ClearCommStatus() {
        PrepareBuilder();
        result.hasCommStatus = false;
        result.commStatus_ = 0;
        return this;
      }

      public bool HasN2 {
        get { return result.hasN2; }
      }

      public global::BTSPLUS.TProtoPlcStatus_N2 N2 {
        get { return result.N2; }
        set { SetN2(value); }
      }

      /// <summary>
      /// Rejects null, because a null nested message would look set yet have no value; the getter
      /// already covers the unset case.
      /// </summary>
      public Builder SetN2(global::BTSPLUS.TProtoPlcStatus_N2 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN2 = true;
        result.n2_ = value;
        return this;
      }

      /// <summary>
      /// Builds the given sub-builder now, so later changes to that sub-builder do not affect this
      /// message.
      /// </summary>
      public Builder SetN2(global::BTSPLUS.TProtoPlcStatus_N2.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN2 = true;
        result.n2_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If N2 already holds a non-default value, fields of value are merged into a copy of it. For
      /// example, existing {a=1} merged with {b=2} gives {a=1, b=2}. Otherwise value is stored
      /// directly.
      /// </summary>
      public Builder MergeN2(global::BTSPLUS.TProtoPlcStatus_N2 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasN2 &&
            result.n2_ != global::BTSPLUS.TProtoPlcStatus_N2.DefaultInstance) {
            result.n2_ = global::BTSPLUS.TProtoPlcStatus_N2.CreateBuilder(result.n2_).MergeFrom(value).BuildPartial();
        } else {
          result.n2_ = value;
        }
        result.hasN2 = true;
        return this;
      }

      /// <summary>
      /// Sets the field to null, so the getter falls back to the default instance and HasN2 becomes
      /// false.
      /// </summary>
      public Builder ClearN2() {
        PrepareBuilder();
        result.hasN2 = false;
        result.n2_ = null;
        return this;
      }

      public bool HasN128 {
        get { return result.hasN128; }
      }

      public global::BTSPLUS.TProtoPlcStatus_N128 N128 {
        get { return result.N128; }
        set { SetN128(value); }
      }

      public Builder SetN128(global::BTSPLUS.TProtoPlcStatus_N128 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasN128 = true;
        result.n128_ = value;
        return this;
      }

      public Builder SetN128(global::BTSPLUS.TProtoPlcStatus_N128.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasN128 = true;
        result.n128_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Follows the same merge-or-replace rule as MergeN2, applied to N128.
      /// </summary>
      public Builder MergeN128(global::BTSPLUS.TProtoPlcStatus_N128 value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasN128 &&
            result.n128_ != global::BTSPLUS.TProtoPlcStatus_N128.DefaultInstance) {
            result.n128_ = global::BTSPLUS.TProtoPlcStatus_N128.CreateBuilder(result.n128_).MergeFrom(value).BuildPartial();
        } else {
          result.n128_ = value;
        }
        result.hasN128 = true;
        return this;
      }

      public Builder ClearN128() {
        PrepareBuilder();
        result.hasN128 = false;
        result.n128_ = null;
        return this;
      }

      public bool HasMTW {
        get { return result.hasMTW; }
      }

      public global::BTSPLUS.TProtoPlcStatus_MTW MTW {
        get { return result.MTW; }
        set { SetMTW(value); }
      }

      public Builder SetMTW(global::BTSPLUS.TProtoPlcStatus_MTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMTW = true;
        result.mTW_ = value;
        return this;
      }

      public Builder SetMTW(global::BTSPLUS.TProtoPlcStatus_MTW.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMTW = true;
        result.mTW_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Follows the same merge-or-replace rule as MergeN2, applied to MTW.
      /// </summary>
      public Builder MergeMTW(global::BTSPLUS.TProtoPlcStatus_MTW value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMTW &&
            result.mTW_ != global::BTSPLUS.TProtoPlcStatus_MTW.DefaultInstance) {
            result.mTW_ = global::BTSPLUS.TProtoPlcStatus_MTW.CreateBuilder(result.mTW_).MergeFrom(value).BuildPartial();
        } else {
          result.mTW_ = value;
        }
        result.hasMTW = true;
        return this;
      }

      public Builder ClearMTW() {
        PrepareBuilder();
        result.hasMTW = false;
        result.mTW_ = null;
        return this;
      }

      public bool HasAU {
        get { return result.hasAU; }
      }

      public global::BTSPLUS.TProtoPlcStatus_AU AU {
        get { return result.AU; }
        set { SetAU(value); }
      }

      public Builder SetAU(global::BTSPLUS.TProtoPlcStatus_AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAU = true;
        result.aU_ = value;
        return this;
      }

      public Builder SetAU(global::BTSPLUS.TProtoPlcStatus_AU.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAU = true;
        result.aU_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Follows the same merge-or-replace rule as MergeN2, applied to AU.
      /// </summary>
      public Builder MergeAU(global::BTSPLUS.TProtoPlcStatus_AU value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAU &&
            result.aU_ != global::BTSPLUS.TProtoPlcStatus_AU.DefaultInstance) {
            result.aU_ = global::BTSPLUS.TProtoPlcStatus_AU.CreateBuilder(result.aU_).MergeFrom(value).BuildPartial();
        } else {
          result.aU_ = value;
        }
        result.hasAU = true;
        return this;
      }

      public Builder ClearAU() {
        PrepareBuilder();
        result.hasAU = false;
        result.aU_ = null;
        return this;
      }

      public bool HasAir {
        get { return result.hasAir; }
      }

      public global::BTSPLUS.TProtoPlcStatus_Air Air {
        get { return result.Air; }
        set { SetAir(value); }
      }

      public Builder SetAir(global::BTSPLUS.TProtoPlcStatus_Air value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAir = true;
        result.air_ = value;
        return this;
      }

      public Builder SetAir(global::BTSPLUS.TProtoPlcStatus_Air.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAir = true;
        result.air_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Follows the same merge-or-replace rule as MergeN2, applied to Air.
      /// </summary>
      public Builder MergeAir(global::BTSPLUS.TProtoPlcStatus_Air value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAir &&
            result.air_ != global::BTSPLUS.TProtoPlcStatus_Air.DefaultInstance) {
            result.air_ = global::BTSPLUS.TProtoPlcStatus_Air.CreateBuilder(result.air_).MergeFrom(value).BuildPartial();
        } else {
          result.air_ = value;
        }
        result.hasAir = true;
        return this;
      }

      public Builder ClearAir() {
        PrepareBuilder();
        result.hasAir = false;
        result.air_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
