/*
 * Holds one reply message with an optional unsigned ChNo (field 1) and a repeated list of
 * TProtoReserveOne entries (field 2), and converts it to and from the protocol buffer wire format.
 * A built instance never changes: callers read it through its getters, and every change goes
 * through the nested Builder. The Builder shares the current instance until its first edit, then
 * works on a private copy, and freezes that copy again in BuildPartial. Each static ParseFrom
 * creates a builder, merges the input into it and builds the result. WriteTo emits the same fields
 * in field-number order, after caching the serialized size.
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
  /// Message TRespReserveGet of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespReserveGet : pb::GeneratedMessage<TRespReserveGet, TRespReserveGet.Builder>, ProtoInterface {
    /// <summary>
    /// Frozen empty instance that every new builder starts from; MergeFrom compares against it by
    /// reference to skip merging nothing.
    /// </summary>
    private static readonly TRespReserveGet defaultInstance;

    /// <summary>
    /// Kept in ordinal order ("ChNo" before "OneReserve") because MergeFrom binary-searches it;
    /// each name pairs with the tag at the same index in _tRespReserveGetFieldTags.
    /// </summary>
    private static readonly string[] _tRespReserveGetFieldNames;

    /// <summary>
    /// A tag is the field number shifted left three bits plus the wire type: ChNo is (1&lt;&lt;3)|0
    /// = 8 as a varint, and OneReserve is (2&lt;&lt;3)|2 = 18 as a length-delimited message.
    /// </summary>
    private static readonly uint[] _tRespReserveGetFieldTags;

    static TRespReserveGet() {
      defaultInstance = new TRespReserveGet().MakeReadOnly();
      _tRespReserveGetFieldNames = new string[] { "ChNo", "OneReserve",  };
      _tRespReserveGetFieldTags = new uint[] { 8, 18,  };
      // The result is discarded; reading PlusCmd.Descriptor only runs PlusCmd's type initializer,
      // so the descriptor and accessor table returned below exist.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TRespReserveGet() { }

    public static TRespReserveGet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespReserveGet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespReserveGet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespReserveGet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespReserveGet, TRespReserveGet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespReserveGet__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so a ChNo set to 0 still counts as present and is
    /// written, while an unset one reads as 0 and is left out.
    /// </summary>
    private bool hasChNo;

    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int OneReserveFieldNumber = 2;

    /// <summary>
    /// Stays mutable while a builder owns this instance; MakeReadOnly freezes it once the message
    /// is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoReserveOne> oneReserve_ = new pbc::PopsicleList<global::BTSPLUS.TProtoReserveOne>();

    public scg::IList<global::BTSPLUS.TProtoReserveOne> OneReserveList {
      // Returns a read-only wrapper, so callers of a built message cannot add or remove entries.
      get { return pbc::Lists.AsReadOnly(oneReserve_); }
    }

    public int OneReserveCount {
      get { return oneReserve_.Count; }
    }

    public global::BTSPLUS.TProtoReserveOne GetOneReserve(int index) {
      return oneReserve_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so building and parsing never fail because a value is missing.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so later SerializedSize reads return the
      // cached value.
      CalcSerializedSize();
      string[] field_names = _tRespReserveGetFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (oneReserve_.Count > 0) {
        output.WriteMessageArray(2, field_names[1], oneReserve_);
      }
      // Writes back fields that parsing did not recognise, so they survive a read-then-write round
      // trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned unchanged.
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
      if (hasChNo) {
        // One tag byte plus the varint value: ChNo = 5 costs 1 + 1 = 2 bytes, and ChNo = 300 costs
        // 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      foreach (global::BTSPLUS.TProtoReserveOne element in OneReserveList) {
        // Each entry costs its tag, a length prefix and its own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TRespReserveGet ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from an empty builder, merges the whole input and returns
      // the frozen result through BuildParsed; the registry variants pass the registry on to
      // nested parsing.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespReserveGet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespReserveGet ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and parses only that many bytes, so several messages can
      // follow one another in a single stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespReserveGet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TRespReserveGet MakeReadOnly() {
      // Freezing the list is what makes a built message immutable.
      oneReserve_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespReserveGet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespReserveGet, TRespReserveGet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Points at the shared default, so nothing is allocated until the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespReserveGet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with the default, a prototype or an already built message,
      /// and so must be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespReserveGet result;

      /// <summary>
      /// Copy-on-write: the first mutating call swaps in a fresh instance and copies the shared one
      /// into it. The flag is cleared before MergeFrom so that MergeFrom's own PrepareBuilder call
      /// finds a writable result and does not loop.
      /// </summary>
      private TRespReserveGet PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespReserveGet original = result;
          result = new TRespReserveGet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespReserveGet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Swaps in the shared default instead of emptying result, because a message built earlier
        // may still be that object.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A frozen result can be shared by both builders; a writable one is copied, so later edits
        // on either side stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespReserveGet.Descriptor; }
      }

      public override TRespReserveGet DefaultInstanceForType {
        get { return TRespReserveGet.DefaultInstance; }
      }

      public override TRespReserveGet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result as frozen, so any later edit on this builder copies it first and leaves the
        // returned message unchanged; a second call without edits returns the same instance.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespReserveGet) {
          return MergeFrom((TRespReserveGet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespReserveGet other) {
        // A reference check only: merging the empty default changes nothing, so the copy in
        // PrepareBuilder is skipped as well.
        if (other == TRespReserveGet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          // Scalars overwrite: a ChNo present in other replaces this builder's value, and an
          // absent one leaves it alone.
          ChNo = other.ChNo;
        }
        if (other.oneReserve_.Count != 0) {
          // Entries are appended after the existing ones, never replaced: merging lists of 2 and 3
          // entries gives 5.
          result.oneReserve_.Add(other.oneReserve_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognised field turns up, and seeded with the unknown fields
        // already kept.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is mapped through the name table, so "OneReserve"
          // becomes 18 and the switch handles it like wire input. Unknown names are stored and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespReserveGetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespReserveGetFieldTags[field_ordinal];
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
              // A zero tag with no matching name is rejected as invalid.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Marks the end of an enclosing group: parsing stops here and the rest of the input
              // is left to the caller.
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
              // Each later occurrence overwrites the earlier one, so the last ChNo in the input is
              // kept.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 18: {
              // Parses each element against TProtoReserveOne's default and appends it, so entries
              // from several occurrences of tag 18 build up in order.
              input.ReadMessageArray(tag, field_name, result.oneReserve_, global::BTSPLUS.TProtoReserveOne.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// The builder's getters read result directly without PrepareBuilder, so reading never
      /// triggers a copy.
      /// </summary>
      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        // Returns the field to the same state as one never set: absent and 0.
        result.chNo_ = 0;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoReserveOne> OneReserveList {
        // Returns the live list, not a copy: edits through it change this builder directly, which
        // is why PrepareBuilder runs first.
        get { return PrepareBuilder().oneReserve_; }
      }

      public int OneReserveCount {
        get { return result.OneReserveCount; }
      }

      public global::BTSPLUS.TProtoReserveOne GetOneReserve(int index) {
        return result.GetOneReserve(index);
      }

      public Builder SetOneReserve(int index, global::BTSPLUS.TProtoReserveOne value) {
        // Replaces an existing entry and never grows the list, so index must already be in range.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.oneReserve_[index] = value;
        return this;
      }

      public Builder SetOneReserve(int index, global::BTSPLUS.TProtoReserveOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The value is built at this point, so later edits to builderForValue do not reach the
        // stored entry.
        result.oneReserve_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddOneReserve(global::BTSPLUS.TProtoReserveOne value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.oneReserve_.Add(value);
        return this;
      }

      public Builder AddOneReserve(global::BTSPLUS.TProtoReserveOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.oneReserve_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeOneReserve(scg::IEnumerable<global::BTSPLUS.TProtoReserveOne> values) {
        PrepareBuilder();
        // Appends the values in enumeration order after any existing entries.
        result.oneReserve_.Add(values);
        return this;
      }

      public Builder ClearOneReserve() {
        PrepareBuilder();
        // Empties only the working copy; messages built earlier keep their entries.
        result.oneReserve_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
