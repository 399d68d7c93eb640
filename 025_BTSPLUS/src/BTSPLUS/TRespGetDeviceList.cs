/*
 * Holds a protocol buffer message with two repeated message fields, Devs (field 1, TProtoDevItem
 * items) and AbnDevs (field 2, TAbnormalDevStatus items), together with the Builder that creates
 * it. The static ParseFrom overloads create a Builder, merge the input into it tag by tag, and
 * freeze the result. The message and its Builder share one instance in a copy-on-write scheme: the
 * Builder holds a read-only message until its first change, copies it then, and BuildPartial
 * freezes it again. Serialization computes and caches the byte size first, then writes each
 * non-empty list, then any preserved unknown fields.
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
  /// Message TRespGetDeviceList of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGetDeviceList : pb::GeneratedMessage<TRespGetDeviceList, TRespGetDeviceList.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance that every new Builder starts from; MergeFrom compares against
    /// it by reference to skip empty sources.
    /// </summary>
    private static readonly TRespGetDeviceList defaultInstance;

    /// <summary>
    /// Names are kept in ordinal order so MergeFrom can binary-search them, and position i pairs
    /// with position i of the tag array, so "Devs" at index 1 pairs with tag 10.
    /// </summary>
    private static readonly string[] _tRespGetDeviceListFieldNames;

    /// <summary>
    /// Each tag is (field number &lt;&lt; 3) | wire type, and both fields use type 2 for
    /// length-delimited data: AbnDevs gives (2&lt;&lt;3)|2 = 18 and Devs gives (1&lt;&lt;3)|2 = 10.
    /// </summary>
    private static readonly uint[] _tRespGetDeviceListFieldTags;

    /// <summary>
    /// The default instance is created and frozen first. The last statement reads
    /// PlusCmd.Descriptor only so that the holder's static initialization runs, and its result is
    /// discarded.
    /// </summary>
    static TRespGetDeviceList() {
      defaultInstance = new TRespGetDeviceList().MakeReadOnly();
      _tRespGetDeviceListFieldNames = new string[] { "AbnDevs", "Devs",  };
      _tRespGetDeviceListFieldTags = new uint[] { 18, 10,  };
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TRespGetDeviceList() { }

    public static TRespGetDeviceList DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGetDeviceList DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGetDeviceList ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Comes from the PlusCmd holder, as does the accessor table below that reflection-based access
    /// relies on.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetDeviceList__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGetDeviceList, TRespGetDeviceList.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespGetDeviceList__FieldAccessorTable; }
    }

    public const int DevsFieldNumber = 1;

    /// <summary>
    /// Backing list for field 1. Only the Builder writes to it, and MakeReadOnly freezes it once
    /// the message is built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoDevItem> devs_ = new pbc::PopsicleList<global::BTSPLUS.TProtoDevItem>();

    /// <summary>
    /// Wraps the list read-only, so holders of a built message cannot add or remove items; when the
    /// field was absent the list is empty.
    /// </summary>
    public scg::IList<global::BTSPLUS.TProtoDevItem> DevsList {
      get { return pbc::Lists.AsReadOnly(devs_); }
    }

    public int DevsCount {
      get { return devs_.Count; }
    }

    /// <summary>
    /// The index must be below DevsCount; the list indexer rejects any other value.
    /// </summary>
    public global::BTSPLUS.TProtoDevItem GetDevs(int index) {
      return devs_[index];
    }

    public const int AbnDevsFieldNumber = 2;

    /// <summary>
    /// Backing list for field 2, handled the same way as devs_.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAbnormalDevStatus> abnDevs_ = new pbc::PopsicleList<global::BTSPLUS.TAbnormalDevStatus>();

    public scg::IList<global::BTSPLUS.TAbnormalDevStatus> AbnDevsList {
      get { return pbc::Lists.AsReadOnly(abnDevs_); }
    }

    public int AbnDevsCount {
      get { return abnDevs_.Count; }
    }

    public global::BTSPLUS.TAbnormalDevStatus GetAbnDevs(int index) {
      return abnDevs_[index];
    }

    /// <summary>
    /// No field is required, so this returns true whatever the content; nested items are not
    /// checked here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size pass runs first so that the cached totals are ready when length prefixes are
    /// written. Empty lists write nothing. Names are taken from the sorted array, so Devs uses
    /// index 1 and AbnDevs uses index 0. Unknown fields kept from parsing are written back after
    /// the known ones.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGetDeviceListFieldNames;
      if (devs_.Count > 0) {
        output.WriteMessageArray(1, field_names[1], devs_);
      }
      if (abnDevs_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], abnDevs_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size is not yet computed, because any real size is zero or more.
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
    /// Each item costs its tag byte, a varint length and its own size, so an item of 5 bytes adds 1
    /// + 1 + 5 = 7. The total is stored, and later calls return it without recounting.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSPLUS.TProtoDevItem element in DevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      foreach (global::BTSPLUS.TAbnormalDevStatus element in AbnDevsList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input and freezes the
    /// result with BuildParsed. The cast converts the base MergeFrom's return value back to this
    /// Builder type.
    /// </summary>
    public static TRespGetDeviceList ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGetDeviceList ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// follow one another in one stream.
    /// </summary>
    public static TRespGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespGetDeviceList ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists in place and returns the same instance. Builders call it when building,
    /// so a built message's lists stay fixed afterwards.
    /// </summary>
    private TRespGetDeviceList MakeReadOnly() {
      devs_.MakeReadOnly();
      abnDevs_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, which then copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespGetDeviceList prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGetDeviceList, TRespGetDeviceList.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance, marked read-only so that the first change copies
      /// it instead of altering the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom without copying it; the read-only flag makes PrepareBuilder copy it
      /// before any change.
      /// </summary>
      internal Builder(TRespGetDeviceList cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be the default instance or a message already handed out, and so must
      /// not be changed.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespGetDeviceList result;

      /// <summary>
      /// Every mutating member calls this copy-on-write step first. When result is shared, it swaps
      /// in a fresh instance and merges the old contents into it, so existing items are kept. The
      /// flag is cleared before MergeFrom because MergeFrom itself calls PrepareBuilder, and a flag
      /// still set would start another copy.
      /// </summary>
      private TRespGetDeviceList PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGetDeviceList original = result;
          result = new TRespGetDeviceList();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routed through PrepareBuilder so that base-class code editing the message never touches a
      /// shared instance.
      /// </summary>
      protected override TRespGetDeviceList MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content, including a partly built copy, by pointing back at the default
      /// instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared once more, but a mutable one is copied into a new Builder so
      /// the two builders never change the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespGetDeviceList.Descriptor; }
      }

      public override TRespGetDeviceList DefaultInstanceForType {
        get { return TRespGetDeviceList.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current result, then sets the flag so the next change on this
      /// Builder copies instead of altering the returned message. Two calls with no change between
      /// them return the same instance.
      /// </summary>
      public override TRespGetDeviceList BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A message of the same type takes the typed path; any other message goes to the base
      /// class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGetDeviceList) {
          return MergeFrom((TRespGetDeviceList) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Appends the other message's items after the current ones rather than replacing them, so
      /// merging 2 Devs into a message with 3 gives 5. The default instance is skipped by
      /// reference, so nothing is copied for an empty source. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(TRespGetDeviceList other) {
        if (other == TRespGetDeviceList.DefaultInstance) return this;
        PrepareBuilder();
        if (other.devs_.Count != 0) {
          result.devs_.Add(other.devs_);
        }
        if (other.abnDevs_.Count != 0) {
          result.abnDevs_.Add(other.abnDevs_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Uses the empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. A tag of 0 that comes with a name is from input that
      /// identifies fields by name: the name is looked up in the sorted array and turned into its
      /// wire tag, and an unknown name is kept as an unknown field. The unknown-field builder
      /// starts from the existing UnknownFields, so earlier unknown data survives, and it is stored
      /// back only when it was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGetDeviceListFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGetDeviceListFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A tag of 0 with no name is invalid input and throws. An end-group tag ends this
          // message's part of the stream and returns early, keeping the unknown fields read so
          // far. Any other unexpected tag is preserved as an unknown field.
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
            // Each occurrence appends its items to the end of the list, so repeated entries spread
            // through the input accumulate in order.
            case 10: {
              input.ReadMessageArray(tag, field_name, result.devs_, global::BTSPLUS.TProtoDevItem.DefaultInstance, extensionRegistry);
              break;
            }
            case 18: {
              input.ReadMessageArray(tag, field_name, result.abnDevs_, global::BTSPLUS.TAbnormalDevStatus.DefaultInstance, extensionRegistry);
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
      /// Returns the live list inside the message being built, copying a shared result first, so
      /// edits made through it change this Builder's result directly.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoDevItem> DevsList {
        get { return PrepareBuilder().devs_; }
      }

      /// <summary>
      /// Reads need no copy, so this property and GetDevs use result as it is, whether shared or
      /// not.
      /// </summary>
      public int DevsCount {
        get { return result.DevsCount; }
      }

      public global::BTSPLUS.TProtoDevItem GetDevs(int index) {
        return result.GetDevs(index);
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves a shared result
      /// uncopied. The index must already exist in the list.
      /// </summary>
      public Builder SetDevs(int index, global::BTSPLUS.TProtoDevItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_[index] = value;
        return this;
      }

      public Builder SetDevs(int index, global::BTSPLUS.TProtoDevItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddDevs(global::BTSPLUS.TProtoDevItem value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.devs_.Add(value);
        return this;
      }

      public Builder AddDevs(global::BTSPLUS.TProtoDevItem.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.devs_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends all values in order after the existing items.
      /// </summary>
      public Builder AddRangeDevs(scg::IEnumerable<global::BTSPLUS.TProtoDevItem> values) {
        PrepareBuilder();
        result.devs_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this Builder's own copy; a message built earlier keeps its items because
      /// PrepareBuilder copied before clearing.
      /// </summary>
      public Builder ClearDevs() {
        PrepareBuilder();
        result.devs_.Clear();
        return this;
      }

      /// <summary>
      /// Behaves like DevsList, but for field 2.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAbnormalDevStatus> AbnDevsList {
        get { return PrepareBuilder().abnDevs_; }
      }

      public int AbnDevsCount {
        get { return result.AbnDevsCount; }
      }

      public global::BTSPLUS.TAbnormalDevStatus GetAbnDevs(int index) {
        return result.GetAbnDevs(index);
      }

      /// <summary>
      /// The same null check and index rule as SetDevs apply to field 2.
      /// </summary>
      public Builder SetAbnDevs(int index, global::BTSPLUS.TAbnormalDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abnDevs_[index] = value;
        return this;
      }

      public Builder SetAbnDevs(int index, global::BTSPLUS.TAbnormalDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abnDevs_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAbnDevs(global::BTSPLUS.TAbnormalDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.abnDevs_.Add(value);
        return this;
      }

      public Builder AddAbnDevs(global::BTSPLUS.TAbnormalDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.abnDevs_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeAbnDevs(scg::IEnumerable<global::BTSPLUS.TAbnormalDevStatus> values) {
        PrepareBuilder();
        result.abnDevs_.Add(values);
        return this;
      }

      /// <summary>
      /// Like ClearDevs, this leaves previously built messages untouched.
      /// </summary>
      public Builder ClearAbnDevs() {
        PrepareBuilder();
        result.abnDevs_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
