/*
 * Holds one optional nested TProtoAirWholeStatus (field 1) and a repeated list of TProtoAirStatus
 * (field 2) as an immutable protocol-buffer message that can only be changed through its nested
 * Builder. Parsing always goes through a fresh Builder: ParseFrom creates it, MergeFrom reads tags
 * off the input into the builder's private result, and the build step hands that result back. The
 * Builder shares a message until its first edit, when PrepareBuilder copies it into a new mutable
 * instance, and BuildPartial freezes it again. Writing first caches the byte size, then emits the
 * present fields in field-number order and finally any unknown fields kept from parsing.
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
  /// Message TProtoPlcStatus_Air of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcStatus_Air : pb::GeneratedMessage<TProtoPlcStatus_Air, TProtoPlcStatus_Air.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance. New builders start from it, and MergeFrom skips it by
    /// reference, so it has to stay unmodified.
    /// </summary>
    private static readonly TProtoPlcStatus_Air defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, searched with BinarySearch when the input names fields
    /// instead of tagging them. WriteTo picks names by index in this table, so a new name must go
    /// in at its sorted position and every index used in WriteTo must shift with it.
    /// </summary>
    private static readonly string[] _tProtoPlcStatus_AirFieldNames;

    /// <summary>
    /// Tags parallel to the name table, each being the field number shifted left three bits ORed
    /// with the wire type: Fix is field 2 with length-delimited type 2, giving 18, and Whole is
    /// field 1, giving 10.
    /// </summary>
    private static readonly uint[] _tProtoPlcStatus_AirFieldTags;

    static TProtoPlcStatus_Air() {
      defaultInstance = new TProtoPlcStatus_Air().MakeReadOnly();
      _tProtoPlcStatus_AirFieldNames = new string[] { "Fix", "Whole",  };
      _tProtoPlcStatus_AirFieldTags = new uint[] { 18, 10,  };
      // Reading the descriptor runs PlcStatusInfo's static initialization before this type is
      // used; the comparison's result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and the Builder.
    /// </summary>
    private TProtoPlcStatus_Air() { }

    public static TProtoPlcStatus_Air DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcStatus_Air DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcStatus_Air ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_Air__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcStatus_Air, TProtoPlcStatus_Air.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcStatus_Air__FieldAccessorTable; }
    }

    public const int WholeFieldNumber = 1;

    private bool hasWhole;

    private global::BTSPLUS.TProtoAirWholeStatus whole_;

    public bool HasWhole {
      get { return hasWhole; }
    }

    public global::BTSPLUS.TProtoAirWholeStatus Whole {
      // Never returns null. When field 1 was never set or was cleared, the shared empty
      // TProtoAirWholeStatus stands in, so only HasWhole tells absence from an empty nested
      // message.
      get { return whole_ ?? global::BTSPLUS.TProtoAirWholeStatus.DefaultInstance; }
    }

    public const int FixFieldNumber = 2;

    /// <summary>
    /// Mutable while the owning Builder fills it; MakeReadOnly freezes it once the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoAirStatus> fix_ = new pbc::PopsicleList<global::BTSPLUS.TProtoAirStatus>();

    public scg::IList<global::BTSPLUS.TProtoAirStatus> FixList {
      // Callers get a read-only view, so a built message's list cannot be changed through it.
      get { return pbc::Lists.AsReadOnly(fix_); }
    }

    public int FixCount {
      get { return fix_.Count; }
    }

    public global::BTSPLUS.TProtoAirStatus GetFix(int index) {
      return fix_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so every combination of present and absent fields counts as
        // complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written, so later SerializedSize reads
      // return the stored total.
      CalcSerializedSize();
      string[] field_names = _tProtoPlcStatus_AirFieldNames;
      if (hasWhole) {
        // Index 1 is "Whole" in the sorted name table, and tag 1 matches WholeFieldNumber.
        output.WriteMessage(1, field_names[1], Whole);
      }
      // An empty list writes nothing, so after a round trip an absent field 2 and an empty list
      // look the same.
      if (fix_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], fix_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. Any other value is returned as is, with no recount.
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
    /// Adds up tag and payload sizes for Whole when present and for every list entry, plus unknown
    /// fields, then stores the total. With no Whole, an empty list and no unknown fields, the
    /// result is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasWhole) {
        // Counts the tag, the length prefix and the nested message's own bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Whole);
      }
      foreach (global::BTSPLUS.TProtoAirStatus element in FixList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoPlcStatus_Air ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload follows the same path: an empty builder, a merge from the given
      // source, then BuildParsed on the result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a length prefix first and then only that many bytes, so several
      // messages can sit back to back in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPlcStatus_Air ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoPlcStatus_Air MakeReadOnly() {
      // The list is the only part that can change in place, so freezing it is all that is needed;
      // the instance is returned for chaining.
      fix_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first edit forces a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPlcStatus_Air prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcStatus_Air, TProtoPlcStatus_Air.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared empty instance and flags it read-only, so nothing is allocated
        // until the first edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPlcStatus_Air cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others (DefaultInstance, a built message or a clone
      /// source). Every mutator calls PrepareBuilder first, which clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPlcStatus_Air result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new instance and the old content is merged
      /// into it. The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
      /// again and would otherwise recurse without end.
      /// </summary>
      private TProtoPlcStatus_Air PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcStatus_Air original = result;
          result = new TProtoPlcStatus_Air();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcStatus_Air MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all content by pointing back at the shared empty instance; nothing is copied until
        // the next edit.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can safely be shared with the clone. A mutable one is copied so that
        // the two builders never edit the same instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPlcStatus_Air.Descriptor; }
      }

      public override TProtoPlcStatus_Air DefaultInstanceForType {
        get { return TProtoPlcStatus_Air.DefaultInstance; }
      }

      public override TProtoPlcStatus_Air BuildPartial() {
        // A second build returns the same instance. After a build, the next edit copies rather
        // than changing the message already handed out.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPlcStatus_Air) {
          return MergeFrom((TProtoPlcStatus_Air) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoPlcStatus_Air other) {
        // Reference check: merging the empty instance changes nothing, and returning early also
        // avoids the copy in PrepareBuilder.
        if (other == TProtoPlcStatus_Air.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasWhole) {
          // The nested message merges field by field through MergeWhole instead of being replaced.
          MergeWhole(other.Whole);
        }
        if (other.fix_.Count != 0) {
          // Repeated entries append: with 2 entries here and 3 in other, the result holds 5, ours
          // first.
          result.fix_.Add(other.fix_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input reports none left, or until an end-group tag closes an
      /// enclosing group. Every known field lands in result.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the input identifies fields by name. The sorted table
          // maps a known name back to its tag, and an unknown name goes to the unknown set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcStatus_AirFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcStatus_AirFieldTags[field_ordinal];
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
              // A zero tag without a name is malformed and aborts with an exception. Fields
              // already read stay in result.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag belongs to an enclosing group, so collected unknown fields are
              // stored before returning early.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field, so WriteTo emits it again.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A second occurrence of field 1 merges into the earlier value rather than replacing
              // it, which is why the existing Whole is loaded into the sub-builder first.
              global::BTSPLUS.TProtoAirWholeStatus.Builder subBuilder = global::BTSPLUS.TProtoAirWholeStatus.CreateBuilder();
              if (result.hasWhole) {
                subBuilder.MergeFrom(Whole);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // The property setter goes through SetWhole, which also sets hasWhole.
              Whole = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Each occurrence of tag 18 appends parsed TProtoAirStatus entries to the live list.
              input.ReadMessageArray(tag, field_name, result.fix_, global::BTSPLUS.TProtoAirStatus.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasWhole {
        get { return result.hasWhole; }
      }

      public global::BTSPLUS.TProtoAirWholeStatus Whole {
        get { return result.Whole; }
        set { SetWhole(value); }
      }

      public Builder SetWhole(global::BTSPLUS.TProtoAirWholeStatus value) {
        // Null is rejected; ClearWhole is the way to make the field absent.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasWhole = true;
        result.whole_ = value;
        return this;
      }

      public Builder SetWhole(global::BTSPLUS.TProtoAirWholeStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasWhole = true;
        result.whole_ = builderForValue.Build();
        return this;
      }

      public Builder MergeWhole(global::BTSPLUS.TProtoAirWholeStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a real existing value. When none is set, or the shared empty instance
        // is held, value is stored as is.
        if (result.hasWhole &&
            result.whole_ != global::BTSPLUS.TProtoAirWholeStatus.DefaultInstance) {
            result.whole_ = global::BTSPLUS.TProtoAirWholeStatus.CreateBuilder(result.whole_).MergeFrom(value).BuildPartial();
        } else {
          result.whole_ = value;
        }
        result.hasWhole = true;
        return this;
      }

      public Builder ClearWhole() {
        PrepareBuilder();
        result.hasWhole = false;
        // With null stored, the Whole getter falls back to the empty instance.
        result.whole_ = null;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TProtoAirStatus> FixList {
        // Returns the live list after copy-on-write, so edits through it change this builder
        // directly.
        get { return PrepareBuilder().fix_; }
      }

      public int FixCount {
        // Reads result without calling PrepareBuilder, so counting never forces a copy.
        get { return result.FixCount; }
      }

      public global::BTSPLUS.TProtoAirStatus GetFix(int index) {
        return result.GetFix(index);
      }

      public Builder SetFix(int index, global::BTSPLUS.TProtoAirStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Replaces an existing element in place; the index must already exist, because this never
        // grows the list.
        result.fix_[index] = value;
        return this;
      }

      public Builder SetFix(int index, global::BTSPLUS.TProtoAirStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddFix(global::BTSPLUS.TProtoAirStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.fix_.Add(value);
        return this;
      }

      public Builder AddFix(global::BTSPLUS.TProtoAirStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.fix_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeFix(scg::IEnumerable<global::BTSPLUS.TProtoAirStatus> values) {
        PrepareBuilder();
        // Appends every element of values in enumeration order.
        result.fix_.Add(values);
        return this;
      }

      public Builder ClearFix() {
        PrepareBuilder();
        result.fix_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
