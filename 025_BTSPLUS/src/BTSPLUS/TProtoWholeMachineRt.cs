/*
 * Holds two repeated int32 lists, FanStatus (field 1) and DraughtFan (field 2), and converts them
 * to and from the protocol buffer wire format. Each list is a PopsicleList that MakeReadOnly
 * freezes when building ends, and the message itself exposes only read-only wrappers. The nested
 * Builder works copy-on-write: it points at a read-only instance and copies it into a private one
 * on the first change. BuildPartial freezes that copy and returns it. Parsing appends elements
 * straight into the lists by tag. Writing emits each non-empty list, then any preserved unknown
 * fields.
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
  /// Message TProtoWholeMachineRt of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoWholeMachineRt : pb::GeneratedMessage<TProtoWholeMachineRt, TProtoWholeMachineRt.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with frozen lists; builders start from it, and MergeFrom skips it by
    /// comparing references.
    /// </summary>
    private static readonly TProtoWholeMachineRt defaultInstance;

    /// <summary>
    /// Names sorted ordinally for the binary search in MergeFrom: index 0 is DraughtFan and index 1
    /// is FanStatus, which matches the crosswise indexing in WriteTo.
    /// </summary>
    private static readonly string[] _tProtoWholeMachineRtFieldNames;

    /// <summary>
    /// One-value-per-tag varint tags parallel to the names: the field number times eight plus wire
    /// type 0, so DraughtFan (2) is 16 and FanStatus (1) is 8.
    /// </summary>
    private static readonly uint[] _tProtoWholeMachineRtFieldTags;

    static TProtoWholeMachineRt() {
      defaultInstance = new TProtoWholeMachineRt().MakeReadOnly();
      _tProtoWholeMachineRtFieldNames = new string[] { "DraughtFan", "FanStatus",  };
      _tProtoWholeMachineRtFieldTags = new uint[] { 16, 8,  };
      // Reading RtData.Descriptor runs that type's static initialization so the descriptor and
      // accessor table are ready; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    private TProtoWholeMachineRt() { }

    public static TProtoWholeMachineRt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoWholeMachineRt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoWholeMachineRt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoWholeMachineRt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoWholeMachineRt, TProtoWholeMachineRt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoWholeMachineRt__FieldAccessorTable; }
    }

    public const int FanStatusFieldNumber = 1;

    /// <summary>
    /// The repeated values live here; the message's public accessors expose only a read-only view,
    /// and MakeReadOnly freezes the list itself.
    /// </summary>
    private pbc::PopsicleList<int> fanStatus_ = new pbc::PopsicleList<int>();

    /// <summary>
    /// Returns a fresh read-only wrapper on each call, so a built message cannot be changed through
    /// it.
    /// </summary>
    public scg::IList<int> FanStatusList {
      get { return pbc::Lists.AsReadOnly(fanStatus_); }
    }

    public int FanStatusCount {
      get { return fanStatus_.Count; }
    }

    /// <summary>
    /// index must lie in 0..FanStatusCount-1.
    /// </summary>
    public int GetFanStatus(int index) {
      return fanStatus_[index];
    }

    public const int DraughtFanFieldNumber = 2;

    private pbc::PopsicleList<int> draughtFan_ = new pbc::PopsicleList<int>();

    public scg::IList<int> DraughtFanList {
      get { return pbc::Lists.AsReadOnly(draughtFan_); }
    }

    public int DraughtFanCount {
      get { return draughtFan_.Count; }
    }

    public int GetDraughtFan(int index) {
      return draughtFan_[index];
    }

    /// <summary>
    /// Repeated fields have no required content, so the message is always initialized, empty lists
    /// included.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoWholeMachineRtFieldNames;
      // An empty list writes nothing, so on the wire an empty field and an absent one look the
      // same.
      if (fanStatus_.Count > 0) {
        output.WriteInt32Array(1, field_names[1], fanStatus_);
      }
      if (draughtFan_.Count > 0) {
        output.WriteInt32Array(2, field_names[0], draughtFan_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cached byte count, where -1 means not yet computed; it is filled on the first request and
    /// then reused.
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
      {
        // Sizes are for one tag byte per element: each value takes its varint length, and each
        // element adds one byte for its tag. For FanStatus [1, 300] that is 1 + 2 data bytes plus
        // 2 tag bytes, 5 in all; a negative int32 takes 10 data bytes.
        int dataSize = 0;
        foreach (int element in FanStatusList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * fanStatus_.Count;
      }
      {
        int dataSize = 0;
        foreach (int element in DraughtFanList) {
          dataSize += pb::CodedOutputStream.ComputeInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * draughtFan_.Count;
      }
      // Unknown fields keep their own size and are added last, in the same order WriteTo writes
      // them.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoWholeMachineRt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoWholeMachineRt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists so they reject further changes; the builder calls this when it hands the
    /// message out.
    /// </summary>
    private TProtoWholeMachineRt MakeReadOnly() {
      fanStatus_.MakeReadOnly();
      draughtFan_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoWholeMachineRt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoWholeMachineRt, TProtoWholeMachineRt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so no lists are allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps the prototype without copying; its lists are copied on the first change, so the
      /// prototype stays untouched.
      /// </summary>
      internal Builder(TProtoWholeMachineRt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoWholeMachineRt result;

      /// <summary>
      /// The new instance starts with empty, unfrozen lists, and MergeFrom then appends the
      /// original's elements, so the frozen lists of the shared instance are never modified. The
      /// flag is cleared before MergeFrom so its own PrepareBuilder call does not copy again.
      /// </summary>
      private TProtoWholeMachineRt PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoWholeMachineRt original = result;
          result = new TProtoWholeMachineRt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoWholeMachineRt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because either builder copies it before a change; a
      /// writable result is copied so the two builders never edit the same lists.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoWholeMachineRt.Descriptor; }
      }

      public override TProtoWholeMachineRt DefaultInstanceForType {
        get { return TProtoWholeMachineRt.DefaultInstance; }
      }

      /// <summary>
      /// Freezing the lists here is what keeps the handed-out message unchanged; later builder
      /// changes first make a copy through PrepareBuilder.
      /// </summary>
      public override TProtoWholeMachineRt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoWholeMachineRt) {
          return MergeFrom((TProtoWholeMachineRt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoWholeMachineRt other) {
        // Merging the default adds nothing, so this reference check also skips the copy in
        // PrepareBuilder.
        if (other == TProtoWholeMachineRt.DefaultInstance) return this;
        PrepareBuilder();
        // Repeated fields are appended rather than replaced: merging FanStatus [3] into a builder
        // holding [1, 2] gives [1, 2, 3].
        if (other.fanStatus_.Count != 0) {
          result.fanStatus_.Add(other.fanStatus_);
        }
        if (other.draughtFan_.Count != 0) {
          result.draughtFan_.Add(other.draughtFan_);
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
          // A tag of 0 with a name comes from input that identifies fields by name; the name is
          // mapped to its tag through the sorted arrays, and unrecognized names are kept as
          // unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoWholeMachineRtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoWholeMachineRtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A plain tag 0 is invalid. An end-group tag ends this message's data early and returns.
          // Other unlisted tags are preserved in unknownFields, which is built lazily from the
          // existing set.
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
            // Each field accepts two tags: 10 and 18 are the length-delimited packed form (wire
            // type 2), and 8 and 16 the one-value-per-tag form. ReadInt32Array receives the tag so
            // it can read either form, appending to whatever the list already holds.
            case 10:
            case 8: {
              input.ReadInt32Array(tag, field_name, result.fanStatus_);
              break;
            }
            case 18:
            case 16: {
              input.ReadInt32Array(tag, field_name, result.draughtFan_);
              break;
            }
          }
        }

        // Unknown fields are replaced only when one was read; otherwise the existing set stays as
        // it is.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the builder's live list after the copy step, so edits through it go straight into
      /// the message being built, until the next BuildPartial freezes it.
      /// </summary>
      public pbc::IPopsicleList<int> FanStatusList {
        get { return PrepareBuilder().fanStatus_; }
      }

      /// <summary>
      /// Reads go to result directly without the copy step, since reading needs no private copy.
      /// </summary>
      public int FanStatusCount {
        get { return result.FanStatusCount; }
      }

      public int GetFanStatus(int index) {
        return result.GetFanStatus(index);
      }

      /// <summary>
      /// index must already exist in the list; this replaces an element and never appends.
      /// </summary>
      public Builder SetFanStatus(int index, int value) {
        PrepareBuilder();
        result.fanStatus_[index] = value;
        return this;
      }

      public Builder AddFanStatus(int value) {
        PrepareBuilder();
        result.fanStatus_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the values in their order after any existing elements.
      /// </summary>
      public Builder AddRangeFanStatus(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.fanStatus_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private copy; a message built earlier keeps its elements.
      /// </summary>
      public Builder ClearFanStatus() {
        PrepareBuilder();
        result.fanStatus_.Clear();
        return this;
      }

      /// <summary>
      /// Gives the same live list access as FanStatusList, for field 2.
      /// </summary>
      public pbc::IPopsicleList<int> DraughtFanList {
        get { return PrepareBuilder().draughtFan_; }
      }

      public int DraughtFanCount {
        get { return result.DraughtFanCount; }
      }

      public int GetDraughtFan(int index) {
        return result.GetDraughtFan(index);
      }

      /// <summary>
      /// Follows the same rules as SetFanStatus, for DraughtFan.
      /// </summary>
      public Builder SetDraughtFan(int index, int value) {
        PrepareBuilder();
        result.draughtFan_[index] = value;
        return this;
      }

      public Builder AddDraughtFan(int value) {
        PrepareBuilder();
        result.draughtFan_.Add(value);
        return this;
      }

      public Builder AddRangeDraughtFan(scg::IEnumerable<int> values) {
        PrepareBuilder();
        result.draughtFan_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only this builder's private copy of DraughtFan; messages built earlier keep
      /// theirs.
      /// </summary>
      public Builder ClearDraughtFan() {
        PrepareBuilder();
        result.draughtFan_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
