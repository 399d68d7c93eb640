/*
 * Holds one TStartSingleChlInfo protocol-buffer message and converts it to and from the wire
 * format. The message has four optional fields: a uint channel id, two strings and a nested
 * DoubleValue. Built messages are never changed; all edits go through the nested Builder. The
 * Builder points at a shared read-only message and copies it into a private one on its first
 * change (PrepareBuilder). Parsing runs CreateBuilder, then MergeFrom on the input, then
 * BuildParsed. Writing caches the size, writes each field whose has-flag is set, then writes any
 * unknown fields kept from parsing.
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
  /// Message TStartSingleChlInfo of StartRemarkInfo.proto (BTSPLUS.StartRemarkInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TStartSingleChlInfo : pb::GeneratedMessage<TStartSingleChlInfo, TStartSingleChlInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance. New builders start from it, and MergeFrom
    /// treats it as having nothing to merge.
    /// </summary>
    private static readonly TStartSingleChlInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, which the parser's Array.BinarySearch needs. Entry i
    /// pairs with entry i of _tStartSingleChlInfoFieldTags, so a new field must be inserted at the
    /// same sorted position in both arrays.
    /// </summary>
    private static readonly string[] _tStartSingleChlInfoFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left by three, plus the wire type. ChlID is
    /// (1&lt;&lt;3)|0 = 8, a varint. Remark is (2&lt;&lt;3)|2 = 18 and Creator is (3&lt;&lt;3)|2 =
    /// 26, both length-delimited. BatteryMassF is (4&lt;&lt;3)|2 = 34.
    /// </summary>
    private static readonly uint[] _tStartSingleChlInfoFieldTags;

    static TStartSingleChlInfo() {
      defaultInstance = new TStartSingleChlInfo().MakeReadOnly();
      _tStartSingleChlInfoFieldNames = new string[] { "BatteryMassF", "ChlID", "Creator", "Remark",  };
      _tStartSingleChlInfoFieldTags = new uint[] { 34, 8, 26, 18,  };
      // The comparison result is discarded. Reading StartRemarkInfo.Descriptor only makes that
      // class run its static setup, which supplies the descriptor and accessor table returned
      // below.
      object.ReferenceEquals(global::BTSPLUS.StartRemarkInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TStartSingleChlInfo() { }

    public static TStartSingleChlInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TStartSingleChlInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TStartSingleChlInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TStartSingleChlInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TStartSingleChlInfo, TStartSingleChlInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TStartSingleChlInfo__FieldAccessorTable; }
    }

    public const int ChlIDFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by the builder's setters or by parsing and cleared by ClearChlID. A value
    /// of 0 with the flag set is still written; an unset flag means the field is skipped whatever
    /// chlID_ holds.
    /// </summary>
    private bool hasChlID;

    private uint chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChlID {
      get { return chlID_; }
    }

    public const int RemarkFieldNumber = 2;

    private bool hasRemark;

    private string remark_ = "";

    public bool HasRemark {
      get { return hasRemark; }
    }

    public string Remark {
      get { return remark_; }
    }

    public const int CreatorFieldNumber = 3;

    private bool hasCreator;

    private string creator_ = "";

    public bool HasCreator {
      get { return hasCreator; }
    }

    public string Creator {
      get { return creator_; }
    }

    public const int BatteryMassFFieldNumber = 4;

    private bool hasBatteryMassF;

    /// <summary>
    /// Null until set; the getter below substitutes DoubleValue.DefaultInstance, so readers never
    /// get null.
    /// </summary>
    private global::google.protobuf.DoubleValue batteryMassF_;

    public bool HasBatteryMassF {
      get { return hasBatteryMassF; }
    }

    public global::google.protobuf.DoubleValue BatteryMassF {
      get { return batteryMassF_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// Constant true, so BuildParsed and Build never reject this message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order, each only when its has-flag is set. The name
    /// passed with each one comes from the sorted name array, so the index differs from the field
    /// number. For example, Remark is field 2 but field_names[3].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the return value is not needed
      // here.
      CalcSerializedSize();
      string[] field_names = _tStartSingleChlInfoFieldNames;
      if (hasChlID) {
        output.WriteUInt32(1, field_names[1], ChlID);
      }
      if (hasRemark) {
        output.WriteString(2, field_names[3], Remark);
      }
      if (hasCreator) {
        output.WriteString(3, field_names[2], Creator);
      }
      if (hasBatteryMassF) {
        output.WriteMessage(4, field_names[0], BatteryMassF);
      }
      // Re-emits fields the parser did not recognise, so a parse-and-write round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. After the first computation the size is
    /// returned without walking the fields again.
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
    /// Sums the encoded size of every present field plus the kept unknown fields, then caches the
    /// total. Example: with only ChlID = 300 set, the size is 1 tag byte plus 2 varint bytes,
    /// giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChlID);
      }
      if (hasRemark) {
        size += pb::CodedOutputStream.ComputeStringSize(2, Remark);
      }
      if (hasCreator) {
        size += pb::CodedOutputStream.ComputeStringSize(3, Creator);
      }
      if (hasBatteryMassF) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, BatteryMassF);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows one path: a fresh builder merges the whole input, then
    /// BuildParsed returns the finished message. The overloads with extensionRegistry pass the
    /// registry down to nested message reads.
    /// </summary>
    public static TStartSingleChlInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TStartSingleChlInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// in turn from one stream.
    /// </summary>
    public static TStartSingleChlInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TStartSingleChlInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// The message holds no lists to freeze, so this returns the same instance unchanged.
    /// </summary>
    private TStartSingleChlInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TStartSingleChlInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TStartSingleChlInfo, TStartSingleChlInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default; no copy is made until a setter or merge calls
      /// PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TStartSingleChlInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others and must not be written to. Shared means the
      /// default instance, a prototype, or a message already handed out by BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TStartSingleChlInfo result;

      /// <summary>
      /// Copy-on-write step that every mutator runs first. If result is shared, a fresh message is
      /// allocated and the old contents are merged into it. The flag is cleared before that merge
      /// because MergeFrom calls PrepareBuilder again; with the flag already false, that inner call
      /// returns at once instead of recursing.
      /// </summary>
      private TStartSingleChlInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TStartSingleChlInfo original = result;
          result = new TStartSingleChlInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TStartSingleChlInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so a message
      /// already built from this builder is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can simply be shared by the clone. A writable one is copied by merging,
      /// so the two builders never write to one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TStartSingleChlInfo.Descriptor; }
      }

      public override TStartSingleChlInfo DefaultInstanceForType {
        get { return TStartSingleChlInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and sets the flag, so the next change on this builder copies first and the
      /// returned message keeps its values.
      /// </summary>
      public override TStartSingleChlInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TStartSingleChlInfo) {
          return MergeFrom((TStartSingleChlInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Has-flags drive the merge. Fields set in other overwrite ours, BatteryMassF is merged
      /// field by field, and absent fields leave ours alone. Example: ours has ChlID=5 and
      /// Remark="a", other has only ChlID=7; the result has ChlID=7 and Remark="a". Merging the
      /// shared default returns before PrepareBuilder, so no copy is made.
      /// </summary>
      public override Builder MergeFrom(TStartSingleChlInfo other) {
        if (other == TStartSingleChlInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasRemark) {
          Remark = other.Remark;
        }
        if (other.HasCreator) {
          Creator = other.Creator;
        }
        if (other.HasBatteryMassF) {
          MergeBatteryMassF(other.BatteryMassF);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input. Known tags fill result directly. Any
      /// other tag goes into an unknown-field builder, created only when first needed and seeded
      /// with the fields already kept; it is assigned back only if it was created.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag carrying a name comes from a name-based reader. The name is looked up in
          // the sorted name array and swapped for its tag: "Creator" is found at index 2 and
          // becomes 26. Names not in the array are kept as unknown fields and the loop moves on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tStartSingleChlInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tStartSingleChlInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not valid wire data, so parsing stops with an
            // exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group inside an
              // outer message. The unknown fields gathered so far are saved before returning.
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
              result.hasChlID = input.ReadUInt32(ref result.chlID_);
              break;
            }
            case 18: {
              result.hasRemark = input.ReadString(ref result.remark_);
              break;
            }
            case 26: {
              result.hasCreator = input.ReadString(ref result.creator_);
              break;
            }
            // If field 4 occurs more than once, each later occurrence is merged into the earlier
            // value rather than replacing it. The assignment goes through SetBatteryMassF.
            case 34: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasBatteryMassF) {
                subBuilder.MergeFrom(BatteryMassF);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              BatteryMassF = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      /// <summary>
      /// A uint needs no null check; setting 0 still marks the field as present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetChlID(uint value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasRemark {
        get { return result.hasRemark; }
      }

      public string Remark {
        get { return result.Remark; }
        set { SetRemark(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
      /// unchanged.
      /// </summary>
      public Builder SetRemark(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRemark = true;
        result.remark_ = value;
        return this;
      }

      public Builder ClearRemark() {
        PrepareBuilder();
        result.hasRemark = false;
        result.remark_ = "";
        return this;
      }

      public bool HasCreator {
        get { return result.hasCreator; }
      }

      public string Creator {
        get { return result.Creator; }
        set { SetCreator(value); }
      }

      public Builder SetCreator(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCreator = true;
        result.creator_ = value;
        return this;
      }

      public Builder ClearCreator() {
        PrepareBuilder();
        result.hasCreator = false;
        result.creator_ = "";
        return this;
      }

      public bool HasBatteryMassF {
        get { return result.hasBatteryMassF; }
      }

      public global::google.protobuf.DoubleValue BatteryMassF {
        get { return result.BatteryMassF; }
        set { SetBatteryMassF(value); }
      }

      public Builder SetBatteryMassF(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = value;
        return this;
      }

      public Builder SetBatteryMassF(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBatteryMassF = true;
        result.batteryMassF_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If a non-default value is already present, value's fields are merged over it through a
      /// DoubleValue builder. Otherwise value replaces the field as given. Either way the field
      /// ends up marked present.
      /// </summary>
      public Builder MergeBatteryMassF(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasBatteryMassF &&
            result.batteryMassF_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.batteryMassF_ = global::google.protobuf.DoubleValue.CreateBuilder(result.batteryMassF_).MergeFrom(value).BuildPartial();
        } else {
          result.batteryMassF_ = value;
        }
        result.hasBatteryMassF = true;
        return this;
      }

      /// <summary>
      /// Setting the field to null makes the getter fall back to DoubleValue.DefaultInstance, and
      /// WriteTo skips it because the flag is cleared.
      /// </summary>
      public Builder ClearBatteryMassF() {
        PrepareBuilder();
        result.hasBatteryMassF = false;
        result.batteryMassF_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
