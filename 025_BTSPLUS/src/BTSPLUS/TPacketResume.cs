/*
 * Holds a message with a repeated unsigned ChNo list, an optional Guid byte string and an optional
 * unsigned Type, and converts it to and from the protocol buffer wire format. A built
 * TPacketResume is never changed in place. Callers fill the nested Builder, which copies a shared
 * read-only instance on its first change and marks it read-only again in BuildPartial. ParseFrom
 * and ParseDelimitedFrom run the Builder's MergeFrom over the input and then build. WriteTo and
 * SerializedSize walk the same three fields in field-number order and then add any unknown fields
 * kept from parsing.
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
  /// Message TPacketResume of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketResume : pb::GeneratedMessage<TPacketResume, TPacketResume.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message whose ChNo list is frozen. New builders and Clear start from it, and
    /// MergeFrom treats a reference to it as nothing to merge.
    /// </summary>
    private static readonly TPacketResume defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order, as the Array.BinarySearch in MergeFrom requires; entry i pairs
    /// with tag i in _tPacketResumeFieldTags.
    /// </summary>
    private static readonly string[] _tPacketResumeFieldNames;

    /// <summary>
    /// Each tag is field number times 8 plus wire type: 8 is ChNo as a varint, 18 is Guid as
    /// length-delimited bytes, and 24 is Type as a varint.
    /// </summary>
    private static readonly uint[] _tPacketResumeFieldTags;

    static TPacketResume() {
      defaultInstance = new TPacketResume().MakeReadOnly();
      _tPacketResumeFieldNames = new string[] { "ChNo", "Guid", "Type",  };
      _tPacketResumeFieldTags = new uint[] { 8, 18, 24,  };
      // Reads PlusCmd.Descriptor only so that PlusCmd's static initialization runs, since the
      // Descriptor and accessor-table getters below read fields from it; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default and from Builder.PrepareBuilder.
    /// </summary>
    private TPacketResume() { }

    public static TPacketResume DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketResume DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketResume ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketResume__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketResume, TPacketResume.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketResume__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// Freezable list, frozen by MakeReadOnly when the message is built; readers outside the
    /// Builder reach it only through a read-only wrapper.
    /// </summary>
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }

    public int ChNoCount {
      get { return chNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    public const int GuidFieldNumber = 2;

    /// <summary>
    /// Set when Guid was assigned or read from input, so an empty Guid that was sent can be told
    /// apart from one that never was.
    /// </summary>
    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int TypeFieldNumber = 3;

    /// <summary>
    /// Tells an explicit Type of 0 apart from an absent one; WriteTo and the size count include
    /// field 3 only when this is true.
    /// </summary>
    private bool hasType;

    private uint type_ = 0;

    public bool HasType {
      get { return hasType; }
    }

    [global::System.CLSCompliant(false)]
    public uint Type {
      get { return type_; }
    }

    /// <summary>
    /// Returns true whatever the contents, so no field has to be set before building.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes are written; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketResumeFieldNames;
      // An empty list writes nothing. Otherwise each value goes out under field 1, matching the
      // one tag byte per element that CalcSerializedSize counts.
      if (chNo_.Count > 0) {
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      if (hasGuid) {
        output.WriteBytes(2, field_names[1], Guid);
      }
      if (hasType) {
        output.WriteUInt32(3, field_names[2], Type);
      }
      // Unknown fields kept from parsing are written after the known ones, so a message read and
      // written again keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once a size is stored, every later call returns that stored
    /// value.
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
        int dataSize = 0;
        // Sums the varint length of each value; for ChNo [1, 300] that is 1 + 2 = 3 bytes.
        foreach (uint element in ChNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Adds one byte per element for tag 8, so [1, 300] comes to 3 + 2 = 5 bytes in all.
        size += 1 * chNo_.Count;
      }
      if (hasGuid) {
        // Counts the tag byte, the length varint and the bytes; a 16-byte Guid adds 1 + 1 + 16 =
        // 18.
        size += pb::CodedOutputStream.ComputeBytesSize(2, Guid);
      }
      if (hasType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Type);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketResume ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the input into a fresh builder and then builds. They
      // differ only in input type and in whether an extension registry is passed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketResume ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketResume ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketResume ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketResume ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketResume ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketResume ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketResume ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketResume ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a varint length prefix first and then exactly that many bytes as one message, so
      // several messages can follow one another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketResume ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TPacketResume MakeReadOnly() {
      // Only the ChNo list needs freezing: the scalar fields are written only by the Builder,
      // which stops writing them once it marks the result read-only.
      chNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until its first change makes a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketResume prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketResume, TPacketResume.Builder> {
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

      internal Builder(TPacketResume cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is the shared default, a prototype, or a message already handed out by
      /// BuildPartial; any change must first go through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketResume result;

      /// <summary>
      /// Copy-on-write step: when result is read-only, a new message replaces it and the old
      /// contents are merged into the new one.
      /// </summary>
      private TPacketResume PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketResume original = result;
          result = new TPacketResume();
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
      /// Goes through PrepareBuilder, so anything the base class changes through this property
      /// lands in a private copy.
      /// </summary>
      protected override TPacketResume MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all contents by pointing back at the default instance; no copy is made.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only result can be shared by both builders. A writable one is merged into a new
        // builder instead, so later changes to either builder stay apart.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketResume.Descriptor; }
      }

      public override TPacketResume DefaultInstanceForType {
        get { return TPacketResume.DefaultInstance; }
      }

      public override TPacketResume BuildPartial() {
        // Already read-only: the same instance comes back, so two calls with no change in between
        // return one object.
        if (resultIsReadOnly) {
          return result;
        }
        // Marks result read-only before returning it, so the next change through this builder
        // copies it instead of altering the built message.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketResume) {
          return MergeFrom((TPacketResume) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketResume other) {
        // A reference check only; merging the default instance would add nothing.
        if (other == TPacketResume.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          // Repeated values are appended: ChNo [1] merged with [2, 3] gives [1, 2, 3].
          result.chNo_.Add(other.chNo_);
        }
        // Singular fields are overwritten only when other has them set; an unset Guid or Type in
        // other leaves this builder's value as it is.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasType) {
          Type = other.Type;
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
        // Loops until the input ends or an end-group tag is met. ReadTag yields either a numeric
        // tag or, with tag 0, a field name.
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input: a known name is turned into its tag and handled by the switch, while
          // an unknown name is stored as an unknown field and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketResumeFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketResumeFieldTags[field_ordinal];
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
              // An end-group tag closes a message that was read as a group, so reading stops here
              // and the unknown fields gathered so far are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other field is kept in the unknown set, seeded on first use from the existing
              // UnknownFields, so that WriteTo can emit it again.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // ChNo is accepted both as separate varints (tag 8) and as one packed length-delimited
            // block (tag 10); either way the values are appended.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
            case 18: {
              // ReadBytes reports whether a value was read, and that result becomes the has-flag.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 24: {
              result.hasType = input.ReadUInt32(ref result.type_);
              break;
            }
          }
        }

        // Publishes the unknown fields collected during the read; if none were met, the existing
        // set is left untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Returns the builder's live list after making result private, so edits through it change
        // the message being built.
        get { return PrepareBuilder().chNo_; }
      }

      public int ChNoCount {
        // Reads from result without PrepareBuilder, so reading alone never triggers a copy.
        get { return result.ChNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
        result.chNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddChNo(uint value) {
        PrepareBuilder();
        result.chNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeChNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.chNo_.Add(values);
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.chNo_.Clear();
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
        // Rejects null. To drop a Guid, use ClearGuid, which also resets the value to the empty
        // byte string.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasType {
        get { return result.hasType; }
      }

      [global::System.CLSCompliant(false)]
      public uint Type {
        get { return result.Type; }
        set { SetType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetType(uint value) {
        PrepareBuilder();
        result.hasType = true;
        result.type_ = value;
        return this;
      }

      public Builder ClearType() {
        PrepareBuilder();
        result.hasType = false;
        // Resets the value to 0 along with the flag, so an unset Type reads the same as in the
        // default instance.
        result.type_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
