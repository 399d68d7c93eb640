/*
 * Holds one TProtoExtDevCtrlBlockItemPack message and converts it to and from the protobuf wire
 * format. The message has three optional uint32 fields (Plc, Level, ProtoType) and two optional
 * nested messages (CustomBlock, SpecialBlock). A message is read-only once handed out: the nested
 * Builder shares an instance until its first change, then PrepareBuilder copies it, so a message
 * returned by BuildPartial is not changed by later builder calls. Parsing runs ParseFrom, then
 * Builder.MergeFrom over the input, then BuildParsed. Writing runs WriteTo, which fills the cached
 * size first. Each field carries a has-flag, so an explicit 0 is told apart from an absent field.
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
  /// Message TProtoExtDevCtrlBlockItemPack of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCtrlBlockItemPack : pb::GeneratedMessage<TProtoExtDevCtrlBlockItemPack, TProtoExtDevCtrlBlockItemPack.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every field absent. Builders start from it, and MergeFrom returns
    /// at once when given it, so it is never copied or changed.
    /// </summary>
    private static readonly TProtoExtDevCtrlBlockItemPack defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order so MergeFrom can binary-search them. Index i pairs with
    /// the tag at index i of the tag array, not with field number i.
    /// </summary>
    private static readonly string[] _tProtoExtDevCtrlBlockItemPackFieldNames;

    /// <summary>
    /// Wire tags parallel to the names, each equal to field number × 8 + wire type. Plc is field 1,
    /// varint type 0, giving 8. CustomBlock is field 4, length-delimited type 2, giving 4 × 8 + 2 =
    /// 34.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCtrlBlockItemPackFieldTags;

    /// <summary>
    /// Runs once, before any member of the type is used, and builds the default instance and the
    /// name/tag lookup tables.
    /// </summary>
    static TProtoExtDevCtrlBlockItemPack() {
      defaultInstance = new TProtoExtDevCtrlBlockItemPack().MakeReadOnly();
      _tProtoExtDevCtrlBlockItemPackFieldNames = new string[] { "CustomBlock", "Level", "Plc", "ProtoType", "SpecialBlock",  };
      _tProtoExtDevCtrlBlockItemPackFieldTags = new uint[] { 34, 16, 8, 24, 42,  };
      // Reads StepInfo.Descriptor only so that StepInfo's static initialization runs now; the
      // comparison result is discarded. Descriptor and InternalFieldAccessors both read static
      // fields of StepInfo.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance or from a Builder.
    /// </summary>
    private TProtoExtDevCtrlBlockItemPack() { }

    public static TProtoExtDevCtrlBlockItemPack DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCtrlBlockItemPack DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCtrlBlockItemPack ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCtrlBlockItemPack, TProtoExtDevCtrlBlockItemPack.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCtrlBlockItemPack__FieldAccessorTable; }
    }

    /// <summary>
    /// Number used on the wire. With varint wire type 0 it gives the tag 1 × 8 = 8 seen in the
    /// parse switch.
    /// </summary>
    public const int PlcFieldNumber = 1;

    /// <summary>
    /// Presence flag, set by the Builder or the parser. WriteTo and CalcSerializedSize read it to
    /// decide whether Plc is emitted at all.
    /// </summary>
    private bool hasPlc;

    /// <summary>
    /// Stays 0 while hasPlc is false, so Plc reads 0 both when absent and when set to 0. HasPlc
    /// tells the two apart.
    /// </summary>
    private uint plc_ = 0;

    public bool HasPlc {
      get { return hasPlc; }
    }

    [global::System.CLSCompliant(false)]
    public uint Plc {
      get { return plc_; }
    }

    /// <summary>
    /// Field 2, varint, tag 16.
    /// </summary>
    public const int LevelFieldNumber = 2;

    private bool hasLevel;

    private uint level_ = 0;

    public bool HasLevel {
      get { return hasLevel; }
    }

    [global::System.CLSCompliant(false)]
    public uint Level {
      get { return level_; }
    }

    /// <summary>
    /// Field 3, varint, tag 24.
    /// </summary>
    public const int ProtoTypeFieldNumber = 3;

    private bool hasProtoType;

    private uint protoType_ = 0;

    public bool HasProtoType {
      get { return hasProtoType; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProtoType {
      get { return protoType_; }
    }

    public const int CustomBlockFieldNumber = 4;

    private bool hasCustomBlock;

    /// <summary>
    /// Null while absent. The CustomBlock getter substitutes the nested type's DefaultInstance, so
    /// readers never receive null.
    /// </summary>
    private global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom customBlock_;

    public bool HasCustomBlock {
      get { return hasCustomBlock; }
    }

    /// <summary>
    /// Returns the shared default when unset. Test HasCustomBlock to tell an absent block from an
    /// empty one.
    /// </summary>
    public global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom CustomBlock {
      get { return customBlock_ ?? global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.DefaultInstance; }
    }

    public const int SpecialBlockFieldNumber = 5;

    private bool hasSpecialBlock;

    /// <summary>
    /// Null while absent, like customBlock_. The getter below falls back to the nested type's
    /// default instance.
    /// </summary>
    private global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial specialBlock_;

    public bool HasSpecialBlock {
      get { return hasSpecialBlock; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial SpecialBlock {
      get { return specialBlock_ ?? global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so this is true even when every field is absent.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits only fields whose has-flag is set, in field-number order. It then writes the unknown
    /// fields kept from parsing, so a parse-then-write round trip keeps them.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written; the returned size is not used
      // here.
      CalcSerializedSize();
      // The indexes below point into the sorted name array: [2] is Plc, [1] Level, [3] ProtoType,
      // [0] CustomBlock and [4] SpecialBlock.
      string[] field_names = _tProtoExtDevCtrlBlockItemPackFieldNames;
      if (hasPlc) {
        output.WriteUInt32(1, field_names[2], Plc);
      }
      if (hasLevel) {
        output.WriteUInt32(2, field_names[1], Level);
      }
      if (hasProtoType) {
        output.WriteUInt32(3, field_names[3], ProtoType);
      }
      if (hasCustomBlock) {
        output.WriteMessage(4, field_names[0], CustomBlock);
      }
      if (hasSpecialBlock) {
        output.WriteMessage(5, field_names[4], SpecialBlock);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet, and any real size is 0 or more. Nothing in this class resets it
    /// once set.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Uses the cached value when present; otherwise computes and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the tag and value bytes of each present field plus the unknown fields, then caches the
    /// sum. Example: with only Plc = 300 set, the size is 1 tag byte + 2 varint bytes = 3. A nested
    /// block adds its tag, a length prefix and its own SerializedSize.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPlc) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Plc);
      }
      if (hasLevel) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Level);
      }
      if (hasProtoType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProtoType);
      }
      if (hasCustomBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, CustomBlock);
      }
      if (hasSpecialBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, SpecialBlock);
      }
      // Unknown fields kept from parsing count toward the size, matching what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the input into a fresh Builder and finishes with
    /// BuildParsed. Where given, the extension registry is passed on to the nested reads.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Delimited form: reads a varint length prefix and then that many bytes as one message, so
    /// several messages can follow one another in a stream.
    /// </summary>
    public static TProtoExtDevCtrlBlockItemPack ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCtrlBlockItemPack ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze, since this type holds no lists. Read-only state is tracked only by the
    /// builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoExtDevCtrlBlockItemPack MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance as read-only and copies it on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCtrlBlockItemPack prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCtrlBlockItemPack, TProtoExtDevCtrlBlockItemPack.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only, so nothing is allocated until the first
      /// set or merge.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps an existing message without copying it. PrepareBuilder copies it before any change,
      /// so the source stays as it was.
      /// </summary>
      internal Builder(TProtoExtDevCtrlBlockItemPack cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance or with a message already handed out.
      /// Every write path calls PrepareBuilder first, and that clears it.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// Instance that setters write into once PrepareBuilder has made it private to this builder.
      /// </summary>
      private TProtoExtDevCtrlBlockItemPack result;

      /// <summary>
      /// Copy-on-write step: swaps the shared instance for a new one and merges the old values into
      /// it. resultIsReadOnly is cleared before MergeFrom, so MergeFrom's own PrepareBuilder call
      /// does nothing and cannot recurse.
      /// </summary>
      private TProtoExtDevCtrlBlockItemPack PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCtrlBlockItemPack original = result;
          result = new TProtoExtDevCtrlBlockItemPack();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Any access through this property makes result writable first.
      /// </summary>
      protected override TProtoExtDevCtrlBlockItemPack MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at DefaultInstance. A message built earlier is
      /// unaffected.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied by merge so
      /// the two builders never write into one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCtrlBlockItemPack.Descriptor; }
      }

      public override TProtoExtDevCtrlBlockItemPack DefaultInstanceForType {
        get { return TProtoExtDevCtrlBlockItemPack.DefaultInstance; }
      }

      /// <summary>
      /// Does no initialization check. Marking the result read-only hands it out as a finished
      /// message, and the next change on this builder works on a fresh copy. Two calls with no
      /// change in between return the same instance.
      /// </summary>
      public override TProtoExtDevCtrlBlockItemPack BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Typed path when other is this message type; any other message is handed to the base class.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCtrlBlockItemPack) {
          return MergeFrom((TProtoExtDevCtrlBlockItemPack) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Overwrites scalars only where other has them set, merges nested blocks rather than
      /// replacing them, and appends other's unknown fields. Example: this has Plc 1 and Level 2,
      /// other has Level 5, so the result is Plc 1, Level 5. The early return also avoids a copy
      /// when there is nothing to add.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCtrlBlockItemPack other) {
        if (other == TProtoExtDevCtrlBlockItemPack.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPlc) {
          Plc = other.Plc;
        }
        if (other.HasLevel) {
          Level = other.Level;
        }
        if (other.HasProtoType) {
          ProtoType = other.ProtoType;
        }
        if (other.HasCustomBlock) {
          MergeCustomBlock(other.CustomBlock);
        }
        if (other.HasSpecialBlock) {
          MergeSpecialBlock(other.SpecialBlock);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag returns false at the end of input, or until an end-group tag
      /// closes an enclosing group. Tags not listed in the switch go into an unknown-field set,
      /// which starts from the existing unknown fields on first need and is stored only if one was
      /// found.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that supplies field names returns tag 0 with a name. The name is looked up in
          // the sorted table and swapped for its tag; a name not found is kept as an unknown
          // field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCtrlBlockItemPackFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCtrlBlockItemPackFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is rejected by throwing InvalidTag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside a group. The unknown fields collected so
              // far are stored and control returns, leaving the rest of the stream to the caller.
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
              // Reads the value straight into the result, and ReadUInt32's return value becomes
              // the has-flag.
              result.hasPlc = input.ReadUInt32(ref result.plc_);
              break;
            }
            case 16: {
              result.hasLevel = input.ReadUInt32(ref result.level_);
              break;
            }
            case 24: {
              result.hasProtoType = input.ReadUInt32(ref result.protoType_);
              break;
            }
            case 34: {
              // A CustomBlock seen again is merged into the one already read instead of replacing
              // it, so several occurrences end up as one combined block.
              global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder subBuilder = global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.CreateBuilder();
              if (result.hasCustomBlock) {
                subBuilder.MergeFrom(CustomBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the property goes via SetCustomBlock, which also sets
              // hasCustomBlock.
              CustomBlock = subBuilder.BuildPartial();
              break;
            }
            case 42: {
              // Same merge-on-repeat rule for SpecialBlock as for CustomBlock above.
              global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder subBuilder = global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.CreateBuilder();
              if (result.hasSpecialBlock) {
                subBuilder.MergeFrom(SpecialBlock);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SpecialBlock = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores collected unknown fields only when some were found, so a parse with none leaves
        // UnknownFields as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly and never trigger the copy in PrepareBuilder; only
      /// setters, clears and merges do.
      /// </summary>
      public bool HasPlc {
        get { return result.hasPlc; }
      }

      [global::System.CLSCompliant(false)]
      public uint Plc {
        get { return result.Plc; }
        set { SetPlc(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPlc(uint value) {
        PrepareBuilder();
        result.hasPlc = true;
        result.plc_ = value;
        return this;
      }

      /// <summary>
      /// Resets the field to absent and to 0, so neither WriteTo nor the size count includes it.
      /// </summary>
      public Builder ClearPlc() {
        PrepareBuilder();
        result.hasPlc = false;
        result.plc_ = 0;
        return this;
      }

      public bool HasLevel {
        get { return result.hasLevel; }
      }

      [global::System.CLSCompliant(false)]
      public uint Level {
        get { return result.Level; }
        set { SetLevel(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLevel(uint value) {
        PrepareBuilder();
        result.hasLevel = true;
        result.level_ = value;
        return this;
      }

      public Builder ClearLevel() {
        PrepareBuilder();
        result.hasLevel = false;
        result.level_ = 0;
        return this;
      }

      public bool HasProtoType {
        get { return result.hasProtoType; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProtoType {
        get { return result.ProtoType; }
        set { SetProtoType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProtoType(uint value) {
        PrepareBuilder();
        result.hasProtoType = true;
        result.protoType_ = value;
        return this;
      }

      public Builder ClearProtoType() {
        PrepareBuilder();
        result.hasProtoType = false;
        result.protoType_ = 0;
        return this;
      }

      public bool HasCustomBlock {
        get { return result.hasCustomBlock; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom CustomBlock {
        get { return result.CustomBlock; }
        set { SetCustomBlock(value); }
      }

      /// <summary>
      /// Rejects null. The given message is stored by reference, and the field becomes present.
      /// </summary>
      public Builder SetCustomBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCustomBlock = true;
        result.customBlock_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message returned by builderForValue.Build() at call time.
      /// </summary>
      public Builder SetCustomBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCustomBlock = true;
        result.customBlock_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges value into an existing non-default block through a temporary builder. If the block
      /// is absent or is the shared default, value is stored as is, with no copy. Either way the
      /// field ends up present.
      /// </summary>
      public Builder MergeCustomBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCustomBlock &&
            result.customBlock_ != global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.DefaultInstance) {
            result.customBlock_ = global::BTSPLUS.TProtoExtDevCtrlBlockItemCustom.CreateBuilder(result.customBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.customBlock_ = value;
        }
        result.hasCustomBlock = true;
        return this;
      }

      /// <summary>
      /// Null, not DefaultInstance, marks the block absent; the getter then falls back to the
      /// default.
      /// </summary>
      public Builder ClearCustomBlock() {
        PrepareBuilder();
        result.hasCustomBlock = false;
        result.customBlock_ = null;
        return this;
      }

      public bool HasSpecialBlock {
        get { return result.hasSpecialBlock; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial SpecialBlock {
        get { return result.SpecialBlock; }
        set { SetSpecialBlock(value); }
      }

      /// <summary>
      /// Rejects null and stores the given message by reference.
      /// </summary>
      public Builder SetSpecialBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSpecialBlock = true;
        result.specialBlock_ = value;
        return this;
      }

      public Builder SetSpecialBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSpecialBlock = true;
        result.specialBlock_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rule as MergeCustomBlock: merge into a present non-default block, otherwise store
      /// value directly.
      /// </summary>
      public Builder MergeSpecialBlock(global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSpecialBlock &&
            result.specialBlock_ != global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.DefaultInstance) {
            result.specialBlock_ = global::BTSPLUS.TProtoExtDevCtrlBlockItemSpecial.CreateBuilder(result.specialBlock_).MergeFrom(value).BuildPartial();
        } else {
          result.specialBlock_ = value;
        }
        result.hasSpecialBlock = true;
        return this;
      }

      /// <summary>
      /// Marks SpecialBlock absent; the getter then returns the default instance.
      /// </summary>
      public Builder ClearSpecialBlock() {
        PrepareBuilder();
        result.hasSpecialBlock = false;
        result.specialBlock_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
