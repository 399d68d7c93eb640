/*
 * Holds one protocol-buffer message with three optional fields: an unsigned send index (field 1),
 * an unsigned bus ID (field 2) and a string name (field 3). Each field has a presence flag, so an
 * absent field stays distinct from one set to zero or to the empty string. A built message is
 * never edited; every change goes through the nested Builder. The Builder shares a read-only
 * message until its first edit and then copies it into a private instance. Serialization writes
 * only the present fields plus any unknown fields kept from parsing and caches the byte count,
 * while parsing reads tags from a coded stream into the builder's private instance.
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
  /// Message TProtoBmsTriggerSendSignal of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBmsTriggerSendSignal : pb::GeneratedMessage<TProtoBmsTriggerSendSignal, TProtoBmsTriggerSendSignal.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message. New builders start from it and Clear returns to it, and MergeFrom
    /// skips it by reference comparison.
    /// </summary>
    private static readonly TProtoBmsTriggerSendSignal defaultInstance;

    /// <summary>
    /// Names are in ordinal order so the parser's Array.BinarySearch can find them; the name at
    /// each index pairs with the wire tag at the same index of the tag array.
    /// </summary>
    private static readonly string[] _tProtoBmsTriggerSendSignalFieldNames;

    /// <summary>
    /// Each wire tag is the field number shifted left three bits, OR'd with the wire type:
    /// SendIndex is (1&lt;&lt;3)|0 = 8, BmsBusID is (2&lt;&lt;3)|0 = 16, and Name is (3&lt;&lt;3)|2
    /// = 26 for a length-delimited string.
    /// </summary>
    private static readonly uint[] _tProtoBmsTriggerSendSignalFieldTags;

    static TProtoBmsTriggerSendSignal() {
      defaultInstance = new TProtoBmsTriggerSendSignal().MakeReadOnly();
      _tProtoBmsTriggerSendSignalFieldNames = new string[] { "BmsBusID", "Name", "SendIndex",  };
      _tProtoBmsTriggerSendSignalFieldTags = new uint[] { 16, 26, 8,  };
      // Reading StepInfo.Descriptor forces StepInfo's static initialization, so the descriptor and
      // accessor table returned below exist before they are used; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoBmsTriggerSendSignal() { }

    public static TProtoBmsTriggerSendSignal DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBmsTriggerSendSignal DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBmsTriggerSendSignal ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBmsTriggerSendSignal, TProtoBmsTriggerSendSignal.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsTriggerSendSignal__FieldAccessorTable; }
    }

    public const int SendIndexFieldNumber = 1;

    /// <summary>
    /// Set by the builder's setter or by a read during parsing, and reset only by ClearSendIndex;
    /// WriteTo and the size calculation skip the field while it is false.
    /// </summary>
    private bool hasSendIndex;

    private uint sendIndex_ = 0;

    public bool HasSendIndex {
      get { return hasSendIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint SendIndex {
      get { return sendIndex_; }
    }

    public const int BmsBusIDFieldNumber = 2;

    private bool hasBmsBusID;

    private uint bmsBusID_ = 0;

    public bool HasBmsBusID {
      get { return hasBmsBusID; }
    }

    [global::System.CLSCompliant(false)]
    public uint BmsBusID {
      get { return bmsBusID_; }
    }

    public const int NameFieldNumber = 3;

    private bool hasName;

    private string name_ = "";

    public bool HasName {
      get { return hasName; }
    }

    public string Name {
      get { return name_; }
    }

    /// <summary>
    /// No field is required, so every instance, including the empty default, reports itself
    /// initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the cache is filled before writing. Fields go out in
    /// field-number order, each labelled by its index into the sorted name array: SendIndex is at
    /// 2, BmsBusID at 0 and Name at 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoBmsTriggerSendSignalFieldNames;
      if (hasSendIndex) {
        output.WriteUInt32(1, field_names[2], SendIndex);
      }
      if (hasBmsBusID) {
        output.WriteUInt32(2, field_names[0], BmsBusID);
      }
      if (hasName) {
        output.WriteString(3, field_names[1], Name);
      }
      // Unknown fields captured during parsing are written after the known ones, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; every real size is zero or more.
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
    /// Sums the tag-plus-value size of each present field. For example, SendIndex 300 costs 1 tag
    /// byte plus 2 varint bytes, which is 3, and Name "ab" costs 1 tag byte, 1 length byte and 2
    /// bytes, which is 4; absent fields cost nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSendIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, SendIndex);
      }
      if (hasBmsBusID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, BmsBusID);
      }
      if (hasName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Name);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges its input into a fresh builder and finishes with
    /// BuildParsed, so a new message is returned each time.
    /// </summary>
    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms read a length prefix first, so several messages can follow one another
    /// in a single stream.
    /// </summary>
    public static TProtoBmsTriggerSendSignal ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBmsTriggerSendSignal ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing is frozen here; the builder's resultIsReadOnly flag is what keeps later edits away
    /// from a built message.
    /// </summary>
    private TProtoBmsTriggerSendSignal MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBmsTriggerSendSignal prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBmsTriggerSendSignal, TProtoBmsTriggerSendSignal.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so no message is allocated until the
      /// first edit.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the given message the same way; PrepareBuilder copies it before any change, so the
      /// prototype is left untouched.
      /// </summary>
      internal Builder(TProtoBmsTriggerSendSignal cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoBmsTriggerSendSignal result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. If result is still shared, it swaps in
      /// a new empty message, clears the flag and copies the shared message's present fields in
      /// through MergeFrom. The flag must be cleared before MergeFrom runs, because MergeFrom calls
      /// PrepareBuilder again.
      /// </summary>
      private TProtoBmsTriggerSendSignal PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBmsTriggerSendSignal original = result;
          result = new TProtoBmsTriggerSendSignal();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBmsTriggerSendSignal MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; an editable one is copied, so the clone
      /// and this builder never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBmsTriggerSendSignal.Descriptor; }
      }

      public override TProtoBmsTriggerSendSignal DefaultInstanceForType {
        get { return TProtoBmsTriggerSendSignal.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current instance and marks it read-only, so the next edit on this builder
      /// makes a copy instead of changing the returned message.
      /// </summary>
      public override TProtoBmsTriggerSendSignal BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBmsTriggerSendSignal) {
          return MergeFrom((TProtoBmsTriggerSendSignal) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoBmsTriggerSendSignal other) {
        // Merging the empty default changes nothing, so the copy made by PrepareBuilder is
        // skipped.
        if (other == TProtoBmsTriggerSendSignal.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite. Merging {SendIndex=5} into {SendIndex=1,
        // Name="x"} gives {SendIndex=5, Name="x"}.
        if (other.HasSendIndex) {
          SendIndex = other.SendIndex;
        }
        if (other.HasBmsBusID) {
          BmsBusID = other.BmsBusID;
        }
        if (other.HasName) {
          Name = other.Name;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag appears, writing straight into
      /// result. Unknown fields collect in a builder that is created only when first needed, seeded
      /// with the current set and stored on exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that identifies fields by name. A known
          // name is mapped to its wire tag; an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBmsTriggerSendSignalFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBmsTriggerSendSignalFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A real zero tag is not a valid field tag, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group; pending unknown
              // fields are stored before returning.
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
              // The read's return value becomes the presence flag; if the tag occurs again, the
              // later value replaces the earlier one.
              result.hasSendIndex = input.ReadUInt32(ref result.sendIndex_);
              break;
            }
            case 16: {
              result.hasBmsBusID = input.ReadUInt32(ref result.bmsBusID_);
              break;
            }
            case 26: {
              result.hasName = input.ReadString(ref result.name_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasSendIndex {
        get { return result.hasSendIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint SendIndex {
        get { return result.SendIndex; }
        set { SetSendIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSendIndex(uint value) {
        PrepareBuilder();
        result.hasSendIndex = true;
        result.sendIndex_ = value;
        return this;
      }

      public Builder ClearSendIndex() {
        PrepareBuilder();
        result.hasSendIndex = false;
        result.sendIndex_ = 0;
        return this;
      }

      public bool HasBmsBusID {
        get { return result.hasBmsBusID; }
      }

      [global::System.CLSCompliant(false)]
      public uint BmsBusID {
        get { return result.BmsBusID; }
        set { SetBmsBusID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetBmsBusID(uint value) {
        PrepareBuilder();
        result.hasBmsBusID = true;
        result.bmsBusID_ = value;
        return this;
      }

      public Builder ClearBmsBusID() {
        PrepareBuilder();
        result.hasBmsBusID = false;
        result.bmsBusID_ = 0;
        return this;
      }

      public bool HasName {
        get { return result.hasName; }
      }

      public string Name {
        get { return result.Name; }
        set { SetName(value); }
      }

      public Builder SetName(string value) {
        // A null name is rejected before PrepareBuilder runs, so the builder is left unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasName = true;
        result.name_ = value;
        return this;
      }

      public Builder ClearName() {
        PrepareBuilder();
        result.hasName = false;
        // Resets to the empty string rather than null, matching the field's initial value.
        result.name_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
