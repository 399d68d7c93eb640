/*
 * Holds one message with an optional boolean, EnableGoto, and an optional nested
 * TProtoExtDevCtrlBlock, Block, and converts it to and from the protocol buffer wire format. Built
 * messages are frozen, and changes go through the nested Builder. A Builder shares a frozen
 * instance until its first edit, then works on a private copy that BuildPartial freezes and
 * returns. Parsing creates a Builder, merges the wire data into it and builds the result. A nested
 * Block seen more than once is merged rather than replaced.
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
  /// Message TProtoExtDevCondSet of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExtDevCondSet : pb::GeneratedMessage<TProtoExtDevCondSet, TProtoExtDevCondSet.Builder>, ProtoInterface {
    /// <summary>
    /// The shared frozen empty message. New Builders and Clear start from it.
    /// </summary>
    private static readonly TProtoExtDevCondSet defaultInstance;

    /// <summary>
    /// Sorted ordinally for the binary search in MergeFrom, so Block comes before EnableGoto even
    /// though its field number is higher.
    /// </summary>
    private static readonly string[] _tProtoExtDevCondSetFieldNames;

    /// <summary>
    /// Parallel to the names. Block is field 2 with wire type 2 (length-delimited), giving 18.
    /// EnableGoto is field 1 with wire type 0 (varint), giving 8.
    /// </summary>
    private static readonly uint[] _tProtoExtDevCondSetFieldTags;

    static TProtoExtDevCondSet() {
      defaultInstance = new TProtoExtDevCondSet().MakeReadOnly();
      _tProtoExtDevCondSetFieldNames = new string[] { "Block", "EnableGoto",  };
      _tProtoExtDevCondSetFieldTags = new uint[] { 18, 8,  };
      // Reading StepInfo.Descriptor forces StepInfo's static initialisation, so this message's
      // descriptor and accessor table exist before first use.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoExtDevCondSet() { }

    public static TProtoExtDevCondSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExtDevCondSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExtDevCondSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExtDevCondSet, TProtoExtDevCondSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExtDevCondSet__FieldAccessorTable; }
    }

    public const int EnableGotoFieldNumber = 1;

    /// <summary>
    /// Tells an explicit false apart from an unset field. Only a set field is written.
    /// </summary>
    private bool hasEnableGoto;

    private bool enableGoto_ = false;

    public bool HasEnableGoto {
      get { return hasEnableGoto; }
    }

    public bool EnableGoto {
      get { return enableGoto_; }
    }

    public const int BlockFieldNumber = 2;

    /// <summary>
    /// Tracks presence separately from block_, because the getter never returns null.
    /// </summary>
    private bool hasBlock;

    private global::BTSPLUS.TProtoExtDevCtrlBlock block_;

    public bool HasBlock {
      get { return hasBlock; }
    }

    public global::BTSPLUS.TProtoExtDevCtrlBlock Block {
      // An unset Block reads as the empty default message rather than null.
      get { return block_ ?? global::BTSPLUS.TProtoExtDevCtrlBlock.DefaultInstance; }
    }

    /// <summary>
    /// Always true, because nothing in this message is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoExtDevCondSetFieldNames;
      // Fields are written in field-number order. The name indexes are swapped relative to that
      // order because they follow the sorted names array.
      if (hasEnableGoto) {
        output.WriteBool(1, field_names[1], EnableGoto);
      }
      if (hasBlock) {
        output.WriteMessage(2, field_names[0], Block);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The first result is cached for later calls.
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
    /// A set EnableGoto always adds 2 bytes (tag and value). Block adds its tag byte, a length
    /// varint and its own size, so a 5-byte Block adds 1 + 1 + 5 = 7 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasEnableGoto) {
        size += pb::CodedOutputStream.ComputeBoolSize(1, EnableGoto);
      }
      if (hasBlock) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Block);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoExtDevCondSet ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges the data into a fresh Builder and returns the frozen
      // result.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then that many bytes as the message.
    /// </summary>
    public static TProtoExtDevCondSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExtDevCondSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing needs freezing, because the message has no repeated fields. The method only returns
    /// this.
    /// </summary>
    private TProtoExtDevCondSet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExtDevCondSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExtDevCondSet, TProtoExtDevCondSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The Builder starts on the shared default and copies it only when a field is first changed.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoExtDevCondSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared. All mutators go through PrepareBuilder so shared instances
      /// stay unchanged.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoExtDevCondSet result;

      /// <summary>
      /// The flag is cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and
      /// would otherwise recurse.
      /// </summary>
      private TProtoExtDevCondSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExtDevCondSet original = result;
          result = new TProtoExtDevCondSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExtDevCondSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. A result still being edited is copied so
      /// the builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExtDevCondSet.Descriptor; }
      }

      public override TProtoExtDevCondSet DefaultInstanceForType {
        get { return TProtoExtDevCondSet.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared again, so later edits on this Builder copy first and leave the
      /// returned message unchanged.
      /// </summary>
      public override TProtoExtDevCondSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExtDevCondSet) {
          return MergeFrom((TProtoExtDevCondSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// EnableGoto is overwritten only when other sets it. Block is merged field by field through
      /// MergeBlock, not replaced.
      /// </summary>
      public override Builder MergeFrom(TProtoExtDevCondSet other) {
        // Merging the empty default changes nothing and avoids a copy.
        if (other == TProtoExtDevCondSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasEnableGoto) {
          EnableGoto = other.EnableGoto;
        }
        if (other.HasBlock) {
          MergeBlock(other.Block);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Known fields go into result,
      /// and all others are kept as unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-keyed zero tag is mapped to its numeric tag through the sorted tables. An
          // unmatched name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExtDevCondSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExtDevCondSetFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Collected
              // unknown fields are attached before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown tags are kept together with any unknown fields already present, so they
              // survive a later WriteTo.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasEnableGoto = input.ReadBool(ref result.enableGoto_);
              break;
            }
            case 18: {
              // A Block already present is loaded into the sub-builder before reading, so a
              // repeated Block on the wire merges into the earlier one. Assigning through the
              // Block setter also marks the field as present.
              global::BTSPLUS.TProtoExtDevCtrlBlock.Builder subBuilder = global::BTSPLUS.TProtoExtDevCtrlBlock.CreateBuilder();
              if (result.hasBlock) {
                subBuilder.MergeFrom(Block);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Block = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasEnableGoto {
        get { return result.hasEnableGoto; }
      }

      public bool EnableGoto {
        get { return result.EnableGoto; }
        set { SetEnableGoto(value); }
      }

      public Builder SetEnableGoto(bool value) {
        PrepareBuilder();
        // Setting false still marks the field as present, so it will be written.
        result.hasEnableGoto = true;
        result.enableGoto_ = value;
        return this;
      }

      public Builder ClearEnableGoto() {
        PrepareBuilder();
        result.hasEnableGoto = false;
        result.enableGoto_ = false;
        return this;
      }

      public bool HasBlock {
        get { return result.hasBlock; }
      }

      public global::BTSPLUS.TProtoExtDevCtrlBlock Block {
        get { return result.Block; }
        set { SetBlock(value); }
      }

      public Builder SetBlock(global::BTSPLUS.TProtoExtDevCtrlBlock value) {
        // A null Block is rejected before any copy is made, so the builder stays unchanged on
        // failure.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasBlock = true;
        result.block_ = value;
        return this;
      }

      public Builder SetBlock(global::BTSPLUS.TProtoExtDevCtrlBlock.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasBlock = true;
        // Stores the built value, so later edits to builderForValue do not reach this message.
        result.block_ = builderForValue.Build();
        return this;
      }

      public Builder MergeBlock(global::BTSPLUS.TProtoExtDevCtrlBlock value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges field by field only when a non-default Block is already set. Otherwise value is
        // stored as it is, since merging into an empty Block would give the same content.
        if (result.hasBlock &&
            result.block_ != global::BTSPLUS.TProtoExtDevCtrlBlock.DefaultInstance) {
            result.block_ = global::BTSPLUS.TProtoExtDevCtrlBlock.CreateBuilder(result.block_).MergeFrom(value).BuildPartial();
        } else {
          result.block_ = value;
        }
        result.hasBlock = true;
        return this;
      }

      public Builder ClearBlock() {
        PrepareBuilder();
        result.hasBlock = false;
        // Nulling block_ makes the getter fall back to the default instance, and clearing the flag
        // stops Block from being written.
        result.block_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
