/*
 * Holds an immutable message with an optional unsigned IsTotalMap value, a repeated list of
 * TAuxChlMap messages and an optional Guid byte string, and converts it to and from the protocol
 * buffers wire format. The nested Builder shares a frozen instance until its first change, then
 * edits a private copy, which BuildPartial freezes, list included, and hands out. Merging
 * overwrites the scalar fields that the other message has set but appends its list entries, so
 * merging the same message twice doubles the list. Parsing always goes through a fresh Builder,
 * its MergeFrom loop and BuildParsed.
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
  /// Message TPacketSetAuxMap of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketSetAuxMap : pb::GeneratedMessage<TPacketSetAuxMap, TPacketSetAuxMap.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance. Every builder starts from it, and MergeFrom skips it.
    /// </summary>
    private static readonly TPacketSetAuxMap defaultInstance;

    /// <summary>
    /// Names are in ordinal sort order for the BinarySearch in MergeFrom. Index i here pairs with
    /// index i of _tPacketSetAuxMapFieldTags.
    /// </summary>
    private static readonly string[] _tPacketSetAuxMapFieldNames;

    /// <summary>
    /// IsTotalMap is field 1 with wire type 0, so its tag is 1 &lt;&lt; 3 | 0 = 8. AuxMapSet and
    /// Guid are length-delimited (wire type 2), giving 2 &lt;&lt; 3 | 2 = 18 and 3 &lt;&lt; 3 | 2 =
    /// 26.
    /// </summary>
    private static readonly uint[] _tPacketSetAuxMapFieldTags;

    static TPacketSetAuxMap() {
      defaultInstance = new TPacketSetAuxMap().MakeReadOnly();
      _tPacketSetAuxMapFieldNames = new string[] { "AuxMapSet", "Guid", "IsTotalMap",  };
      _tPacketSetAuxMapFieldTags = new uint[] { 18, 26, 8,  };
      // Reads PlusCmd.Descriptor only to make sure PlusCmd's static initialization has run. The
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketSetAuxMap() { }

    public static TPacketSetAuxMap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketSetAuxMap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketSetAuxMap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketSetAuxMap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketSetAuxMap, TPacketSetAuxMap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketSetAuxMap__FieldAccessorTable; }
    }

    public const int IsTotalMapFieldNumber = 1;

    /// <summary>
    /// The presence flag is separate from the value, so IsTotalMap set to 0 is still written.
    /// </summary>
    private bool hasIsTotalMap;

    private uint isTotalMap_ = 0;

    public bool HasIsTotalMap {
      get { return hasIsTotalMap; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsTotalMap {
      get { return isTotalMap_; }
    }

    public const int AuxMapSetFieldNumber = 2;

    /// <summary>
    /// Each instance gets its own list, which MakeReadOnly freezes. A repeated field has no
    /// presence flag and counts as absent when it is empty.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TAuxChlMap> auxMapSet_ = new pbc::PopsicleList<global::BTSPLUS.TAuxChlMap>();

    /// <summary>
    /// Returns a read-only view, so callers cannot change a built message through it.
    /// </summary>
    public scg::IList<global::BTSPLUS.TAuxChlMap> AuxMapSetList {
      get { return pbc::Lists.AsReadOnly(auxMapSet_); }
    }

    public int AuxMapSetCount {
      get { return auxMapSet_.Count; }
    }

    public global::BTSPLUS.TAuxChlMap GetAuxMapSet(int index) {
      return auxMapSet_[index];
    }

    public const int GuidFieldNumber = 3;

    private bool hasGuid;

    /// <summary>
    /// Guid starts as the empty byte string. HasGuid tells an unset Guid apart from one that was
    /// set explicitly.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fields go out in number order after the size is cached. The list is written only when it
      // is non-empty, and the name indexes follow the sorted name array: IsTotalMap is at 2,
      // AuxMapSet at 0 and Guid at 1.
      CalcSerializedSize();
      string[] field_names = _tPacketSetAuxMapFieldNames;
      if (hasIsTotalMap) {
        output.WriteUInt32(1, field_names[2], IsTotalMap);
      }
      if (auxMapSet_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], auxMapSet_);
      }
      if (hasGuid) {
        output.WriteBytes(3, field_names[1], Guid);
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

      // Worked example: IsTotalMap = 1 costs 2 bytes (tag 8 plus a one-byte varint). A 16-byte
      // Guid costs 18 bytes (tag 26, a length byte of 16 and 16 data bytes). Each list element
      // adds its own tag, length prefix and body through ComputeMessageSize.
      size = 0;
      if (hasIsTotalMap) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, IsTotalMap);
      }
      foreach (global::BTSPLUS.TAuxChlMap element in AuxMapSetList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, Guid);
      }
      // Unknown fields from parsing are counted so that they survive being written again.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh Builder, merges the whole input and ends with
    /// BuildParsed. They differ only in the source and in whether an ExtensionRegistry is passed.
    /// </summary>
    public static TPacketSetAuxMap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketSetAuxMap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes.
    /// </summary>
    public static TPacketSetAuxMap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketSetAuxMap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TPacketSetAuxMap MakeReadOnly() {
      // Freezes the list so it no longer accepts changes. The scalar fields need no extra work.
      auxMapSet_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketSetAuxMap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketSetAuxMap, TPacketSetAuxMap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance, marked read-only, so the first change makes the
      /// copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketSetAuxMap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketSetAuxMap result;

      /// <summary>
      /// Copy-on-write step. The copy gets its own new list, and MergeFrom appends the original's
      /// entries to it, so the frozen list of the shared instance is never touched. The flag is
      /// cleared first because MergeFrom calls back into this method.
      /// </summary>
      private TPacketSetAuxMap PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketSetAuxMap original = result;
          result = new TPacketSetAuxMap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketSetAuxMap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default instance rather than emptying a result that BuildPartial may
      /// already have handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared. A mutable one is copied, list included, so the two
      /// builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketSetAuxMap.Descriptor; }
      }

      public override TPacketSetAuxMap DefaultInstanceForType {
        get { return TPacketSetAuxMap.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the working instance and its list and returns it. Any later change on this builder
      /// copies first, so the returned message stays fixed.
      /// </summary>
      public override TPacketSetAuxMap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketSetAuxMap) {
          return MergeFrom((TPacketSetAuxMap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketSetAuxMap other) {
        if (other == TPacketSetAuxMap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIsTotalMap) {
          IsTotalMap = other.IsTotalMap;
        }
        // Entries are appended rather than replaced. For example, merging a message with 2 entries
        // into a builder that holds 3 gives 5.
        if (other.auxMapSet_.Count != 0) {
          result.auxMapSet_.Add(other.auxMapSet_);
        }
        if (other.HasGuid) {
          // The assignment goes through SetGuid, which refuses null.
          Guid = other.Guid;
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
            int field_ordinal = global::System.Array.BinarySearch(_tPacketSetAuxMapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketSetAuxMapFieldTags[field_ordinal];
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
              result.hasIsTotalMap = input.ReadUInt32(ref result.isTotalMap_);
              break;
            }
            case 18: {
              // Appends the parsed TAuxChlMap entries to the working list, with the default
              // instance as the prototype, so each occurrence of tag 18 adds to what is already
              // there.
              input.ReadMessageArray(tag, field_name, result.auxMapSet_, global::BTSPLUS.TAuxChlMap.DefaultInstance, extensionRegistry);
              break;
            }
            case 26: {
              // The result of the read becomes the presence flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIsTotalMap {
        get { return result.hasIsTotalMap; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsTotalMap {
        get { return result.IsTotalMap; }
        set { SetIsTotalMap(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsTotalMap(uint value) {
        // Copies the shared instance first if needed, then stores both the flag and the value.
        PrepareBuilder();
        result.hasIsTotalMap = true;
        result.isTotalMap_ = value;
        return this;
      }

      public Builder ClearIsTotalMap() {
        PrepareBuilder();
        result.hasIsTotalMap = false;
        result.isTotalMap_ = 0;
        return this;
      }

      /// <summary>
      /// Even reading the list through the builder forces the copy-on-write step, because the list
      /// returned is the live one that can be changed.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TAuxChlMap> AuxMapSetList {
        get { return PrepareBuilder().auxMapSet_; }
      }

      /// <summary>
      /// Reads the count without copying, unlike AuxMapSetList.
      /// </summary>
      public int AuxMapSetCount {
        get { return result.AuxMapSetCount; }
      }

      public global::BTSPLUS.TAuxChlMap GetAuxMapSet(int index) {
        return result.GetAuxMapSet(index);
      }

      public Builder SetAuxMapSet(int index, global::BTSPLUS.TAuxChlMap value) {
        // Null is refused before the copy is made, so a failed call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxMapSet_[index] = value;
        return this;
      }

      public Builder SetAuxMapSet(int index, global::BTSPLUS.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Build is called at this point, so the stored entry is what the given builder holds at
        // the time of this call.
        result.auxMapSet_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddAuxMapSet(global::BTSPLUS.TAuxChlMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.auxMapSet_.Add(value);
        return this;
      }

      public Builder AddAuxMapSet(global::BTSPLUS.TAuxChlMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.auxMapSet_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values to the end of the list, in order.
      /// </summary>
      public Builder AddRangeAuxMapSet(scg::IEnumerable<global::BTSPLUS.TAuxChlMap> values) {
        PrepareBuilder();
        result.auxMapSet_.Add(values);
        return this;
      }

      public Builder ClearAuxMapSet() {
        PrepareBuilder();
        // Empties only the working copy's list. A message already handed out by BuildPartial keeps
        // its entries because PrepareBuilder copied first.
        result.auxMapSet_.Clear();
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      public Builder SetGuid(pb::ByteString value) {
        // Null is refused before any copy is made.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // Resets Guid to the empty byte string and clears the flag, so Guid is left out of
        // WriteTo.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
