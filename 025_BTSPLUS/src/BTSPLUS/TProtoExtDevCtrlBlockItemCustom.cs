/*
 * Defines an immutable protocol buffer message that carries three optional byte buffers
 * (RequestBuf, RespHeadBuf, RespTailBuf), an optional unsigned RespLen and a repeated unsigned
 * Group list, along with the Builder that creates and changes it. Every optional field keeps a
 * has-flag apart from its value, so a value equal to the default can still be present. Builders
 * share a read-only instance until their first change and then copy it, and BuildPartial freezes
 * the Group list. MergeFrom on a stream dispatches on wire tags and keeps unrecognised ones as
 * unknown fields, which WriteTo writes back after the declared fields.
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
  /// Message TProtoExtDevCtrlBlockItemCustom of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItemCustom : pb::GeneratedMessage<TProtoExtDevCtrlBlockItemCustom, TProtoExtDevCtrlBlockItemCustom.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance that new and cleared builders point at; MergeFrom compares
    /// against it by reference to skip merging nothing.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItemCustom defaultInstance;

    /// <summary>
    /// Names are sorted in ordinal order for the binary search in MergeFrom, so their positions
    /// differ from field numbers: Group is at index 0 although it is field 5.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemCustomFieldNames;

    /// <summary>
    /// Wire tags follow the same order as the names, and each is (field &lt;&lt; 3) | wire type. So
    /// RequestBuf is (1 &lt;&lt; 3) | 2 = 10, RespLen is (2 &lt;&lt; 3) | 0 = 16 and Group is (5
    /// &lt;&lt; 3) | 0 = 40.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemCustomFieldTags;

    static TProtoExtDevCtrlBlockItemCustom() {
      defaultInstance = new TProtoExtDevCtrlBlockItemCustom().MakeReadOnly();
      _tProtoExtDevCtrlBlockItemCustomFieldNames = new string[] { "Group", "RequestBuf", "RespHeadBuf", "RespLen", "RespTailBuf",  };
      _tProtoExtDevCtrlBlockItemCustomFieldTags = new uint[] { 40, 10, 26, 16, 34,  };
      // Touching StepInfo.Descriptor runs StepInfo's static initialization, so the descriptor and
      // accessor tables exist before use; the comparison itself is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoExtDevCtrlBlockItemCustom() { }

    public static TProtoExtDevCtrlBlockItemCustom DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItemCustom DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItemCustom ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItemCustom, TProtoExtDevCtrlBlockItemCustom.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemCustom__FieldAccessorTable; }
    }

    public const int RequestBufFieldNumber = 1;

    private bool hasRequestBuf;

    /// <summary>
    /// Starts as ByteString.Empty, so the getter never returns null even when the field is absent.
    /// </summary>
    private pb::ByteString requestBuf_ = pb::ByteString.Empty;

    public bool HasRequestBuf {
      get { return hasRequestBuf; }
    }

    public pb::ByteString RequestBuf {
      get { return requestBuf_; }
    }

    public const int RespLenFieldNumber = 2;

    private bool hasRespLen;

    /// <summary>
    /// Zero is both the default and a value that can be sent; hasRespLen tells the two apart.
    /// </summary>
    private uint respLen_ = 0;

    public bool HasRespLen {
      get { return hasRespLen; }
    }

    [global::System.CLSCompliant(false)]
    public uint RespLen {
      get { return respLen_; }
    }

    public const int RespHeadBufFieldNumber = 3;

    private bool hasRespHeadBuf;

    private pb::ByteString respHeadBuf_ = pb::ByteString.Empty;

    public bool HasRespHeadBuf {
      get { return hasRespHeadBuf; }
    }

    public pb::ByteString RespHeadBuf {
      get { return respHeadBuf_; }
    }

    public const int RespTailBufFieldNumber = 4;

    private bool hasRespTailBuf;

    private pb::ByteString respTailBuf_ = pb::ByteString.Empty;

    public bool HasRespTailBuf {
      get { return hasRespTailBuf; }
    }

    public pb::ByteString RespTailBuf {
      get { return respTailBuf_; }
    }

    public const int GroupFieldNumber = 5;

    /// <summary>
    /// Frozen by MakeReadOnly when a builder finishes, after which the builder must copy before
    /// adding to it.
    /// </summary>
    private pbc::PopsicleList<uint> group_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> GroupList {
      // Read-only view, so callers cannot edit the list of a built message.
      get { return pbc::Lists.AsReadOnly(group_); }
    }

    public int GroupCount {
      get { return group_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetGroup(int index) {
      return group_[index];
    }

    /// <summary>
    /// No field is required, so this is always true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first; the value is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCtrlBlockItemCustomFieldNames;
      // Fields go out in field-number order, but names are taken by their sorted index: field 1
      // uses field_names[1], field 2 uses field_names[3] and field 5 uses field_names[0].
      if (hasRequestBuf) {
        output.WriteBytes(1, field_names[1], RequestBuf);
      }
      if (hasRespLen) {
        output.WriteUInt32(2, field_names[3], RespLen);
      }
      if (hasRespHeadBuf) {
        output.WriteBytes(3, field_names[2], RespHeadBuf);
      }
      if (hasRespTailBuf) {
        output.WriteBytes(4, field_names[4], RespTailBuf);
      }
      if (group_.Count > 0) {
        // Group is written with one tag per element, which matches the size calculation below that
        // counts one tag byte per entry.
        output.WriteUInt32Array(5, field_names[0], group_);
      }
      // Unknown fields collected during parsing go out last, which preserves data from fields this
      // class does not declare.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not computed; once set it is returned as is, and nothing here resets
    /// it.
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
    /// Adds the tag, length and bytes of each present buffer and the tag and varint of RespLen,
    /// then Group and the unknown fields. An unset field adds nothing, so an empty message with no
    /// unknown fields has size 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasRequestBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, RequestBuf);
      }
      if (hasRespLen) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, RespLen);
      }
      if (hasRespHeadBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(3, RespHeadBuf);
      }
      if (hasRespTailBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, RespTailBuf);
      }
      {
        // Group entries are summed as bare varints, and then one tag byte per element is added,
        // since tag 40 fits in a single byte. For Group = {1, 300}: 1 takes one byte and 300 takes
        // two, giving 3, plus 2 tag bytes, so 5.
        int dataSize = 0;
        foreach (uint element in GroupList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * group_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload parses into a fresh builder and returns its frozen result through BuildParsed;
    /// the cast restores the concrete Builder type.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as the message.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemCustom ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemCustom ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes Group in place and returns this, so the static constructor and BuildPartial can
    /// chain it.
    /// </summary>
    private TProtoExtDevCtrlBlockItemCustom MakeReadOnly() {
      group_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItemCustom prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItemCustom, TProtoExtDevCtrlBlockItemCustom.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// New builders point at the shared default instance marked read-only; nothing is allocated
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevCtrlBlockItemCustom cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoExtDevCtrlBlockItemCustom result;

      /// <summary>
      /// Copy-on-write guard that every mutator calls: a shared read-only result is replaced by a
      /// new instance, and the old one is merged into it. The flag is cleared before MergeFrom so
      /// the PrepareBuilder call inside it returns at once. For the default instance, MergeFrom
      /// returns early and the copy stays empty.
      /// </summary>
      private TProtoExtDevCtrlBlockItemCustom PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItemCustom original = result;
          result = new TProtoExtDevCtrlBlockItemCustom();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCtrlBlockItemCustom MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Reverts to the shared default instance and drops any private copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared, since each builder copies before changing it. A private
      /// one is merged into a fresh builder so the clones stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItemCustom DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItemCustom.DefaultInstance; }
      }

      /// <summary>
      /// Freezes Group, marks the builder read-only and returns result itself; a further change on
      /// this builder copies first, so the returned message is not altered.
      /// </summary>
      public override TProtoExtDevCtrlBlockItemCustom BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItemCustom) {
          return MergeFrom((TProtoExtDevCtrlBlockItemCustom) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present optional fields of other overwrite those here, even with empty or zero values,
      /// since only the has-flags are tested. Group entries are appended: merging Group {7} into a
      /// builder holding {1, 2} gives {1, 2, 7}.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItemCustom other) {
        if (other == TProtoExtDevCtrlBlockItemCustom.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRequestBuf) {
          RequestBuf = other.RequestBuf;
        }
        if (other.HasRespLen) {
          RespLen = other.RespLen;
        }
        if (other.HasRespHeadBuf) {
          RespHeadBuf = other.RespHeadBuf;
        }
        if (other.HasRespTailBuf) {
          RespTailBuf = other.RespTailBuf;
        }
        if (other.group_.Count != 0) {
          result.group_.Add(other.group_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, writing straight into result.
      /// Unrecognised fields go to an unknown-field builder, made on first need from the current
      /// UnknownFields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means fields are identified by name. The name is looked up in
          // the sorted names array and turned into its binary tag, and an unknown name is stored
          // as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemCustomFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemCustomFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is invalid and stops parsing with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another;
              // gathered unknown fields are stored before returning.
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
              // ReadBytes fills the field by reference, and its return value becomes the has-flag;
              // a later occurrence of the same tag replaces the earlier value.
              result.hasRequestBuf = input.ReadBytes(ref result.requestBuf_);
              break;
            }
            case 16: {
              result.hasRespLen = input.ReadUInt32(ref result.respLen_);
              break;
            }
            case 26: {
              result.hasRespHeadBuf = input.ReadBytes(ref result.respHeadBuf_);
              break;
            }
            case 34: {
              result.hasRespTailBuf = input.ReadBytes(ref result.respTailBuf_);
              break;
            }
            // Tag 42 is field 5 with the length-delimited wire type, (5 << 3) | 2, the packed
            // form, while tag 40 is one varint per element. Both append to Group, so either
            // encoding is accepted.
            case 42:
            case 40: {
              input.ReadUInt32Array(tag, field_name, result.group_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRequestBuf {
        get { return result.hasRequestBuf; }
      }

      public pb::ByteString RequestBuf {
        get { return result.RequestBuf; }
        set { SetRequestBuf(value); }
      }

      public Builder SetRequestBuf(pb::ByteString value) {
        // Null is rejected before copying, so the builder is unchanged on failure; ClearRequestBuf
        // is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRequestBuf = true;
        result.requestBuf_ = value;
        return this;
      }

      public Builder ClearRequestBuf() {
        PrepareBuilder();
        result.hasRequestBuf = false;
        // Resets to Empty rather than null, so the getter keeps returning a non-null value.
        result.requestBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRespLen {
        get { return result.hasRespLen; }
      }

      [global::System.CLSCompliant(false)]
      public uint RespLen {
        get { return result.RespLen; }
        set { SetRespLen(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetRespLen(uint value) {
        // A value type needs no null check, and any uint, 0 included, marks the field present.
        PrepareBuilder();
        result.hasRespLen = true;
        result.respLen_ = value;
        return this;
      }

      public Builder ClearRespLen() {
        PrepareBuilder();
        result.hasRespLen = false;
        result.respLen_ = 0;
        return this;
      }

      public bool HasRespHeadBuf {
        get { return result.hasRespHeadBuf; }
      }

      public pb::ByteString RespHeadBuf {
        get { return result.RespHeadBuf; }
        set { SetRespHeadBuf(value); }
      }

      public Builder SetRespHeadBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespHeadBuf = true;
        result.respHeadBuf_ = value;
        return this;
      }

      public Builder ClearRespHeadBuf() {
        PrepareBuilder();
        result.hasRespHeadBuf = false;
        result.respHeadBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasRespTailBuf {
        get { return result.hasRespTailBuf; }
      }

      public pb::ByteString RespTailBuf {
        get { return result.RespTailBuf; }
        set { SetRespTailBuf(value); }
      }

      public Builder SetRespTailBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespTailBuf = true;
        result.respTailBuf_ = value;
        return this;
      }

      public Builder ClearRespTailBuf() {
        PrepareBuilder();
        result.hasRespTailBuf = false;
        result.respTailBuf_ = pb::ByteString.Empty;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> GroupList {
        // Ensures a private copy, then returns the writable list, so edits made through it land in
        // this builder's result.
        get { return PrepareBuilder().group_; }
      }

      public int GroupCount {
        // Reads result without copying.
        get { return result.GroupCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetGroup(int index) {
        return result.GetGroup(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetGroup(int index, uint value) {
        PrepareBuilder();
        // The index must already exist; this replaces an entry and does not grow the list.
        result.group_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddGroup(uint value) {
        PrepareBuilder();
        result.group_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeGroup(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends values, in order, after the existing entries.
        result.group_.Add(values);
        return this;
      }

      public Builder ClearGroup() {
        PrepareBuilder();
        // Empties the list, which then writes nothing and adds 0 bytes to the size.
        result.group_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
