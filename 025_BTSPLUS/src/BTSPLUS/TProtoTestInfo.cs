/*
 * Defines an immutable protocol buffer message holding one optional unsigned 32-bit field,
 * DataSerial, and the nested Builder that is the only way to set it. Parsing goes through the
 * static ParseFrom overloads: each feeds its input into a fresh Builder's MergeFrom loop and
 * finishes with BuildParsed. Writing goes through WriteTo, which emits the field only when its
 * presence flag is set and then re-emits any unknown fields kept from parsing. The Builder is
 * copy-on-write: it starts on a shared read-only instance and allocates its own message only when
 * PrepareBuilder runs before the first change.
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
  /// Message TProtoTestInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTestInfo : pb::GeneratedMessage<TProtoTestInfo, TProtoTestInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no field present; every new Builder starts from it, and MergeFrom
    /// treats it as nothing to merge.
    /// </summary>
    private static readonly TProtoTestInfo defaultInstance;

    /// <summary>
    /// Names sorted in ordinal order so MergeFrom can BinarySearch them; each index pairs with the
    /// same index in _tProtoTestInfoFieldTags.
    /// </summary>
    private static readonly string[] _tProtoTestInfoFieldNames;

    /// <summary>
    /// Wire tags are built as field number shifted left by three, OR wire type: DataSerial is field
    /// 1 encoded as a varint, so (1 &lt;&lt; 3) | 0 = 8.
    /// </summary>
    private static readonly uint[] _tProtoTestInfoFieldTags;

    static TProtoTestInfo() {
      defaultInstance = new TProtoTestInfo().MakeReadOnly();
      _tProtoTestInfoFieldNames = new string[] { "DataSerial",  };
      _tProtoTestInfoFieldTags = new uint[] { 8,  };
      // The comparison result is thrown away; reading PlusCmd.Descriptor only forces that class's
      // static initialization, so the descriptor and accessor table returned below exist before
      // first use.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer or from a Builder's
    /// PrepareBuilder.
    /// </summary>
    private TProtoTestInfo() { }

    public static TProtoTestInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTestInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTestInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoTestInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTestInfo, TProtoTestInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoTestInfo__FieldAccessorTable; }
    }

    public const int DataSerialFieldNumber = 1;

    /// <summary>
    /// Kept apart from the value so that an explicit 0 and an absent field can be told apart; it
    /// becomes true only through a setter or a parsed tag 8.
    /// </summary>
    private bool hasDataSerial;

    private uint dataSerial_ = 0;

    public bool HasDataSerial {
      get { return hasDataSerial; }
    }

    [global::System.CLSCompliant(false)]
    public uint DataSerial {
      get { return dataSerial_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Calls the size computation first so the cache is filled before writing. DataSerial goes out
    /// as field 1 under name field_names[0], and the unknown fields follow it, so data from parsing
    /// survives a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoTestInfoFieldNames;
      if (hasDataSerial) {
        output.WriteUInt32(1, field_names[0], DataSerial);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed, since any real size is 0 or more. Builders copy a
    /// message before changing one they have handed out, so the cached value stays valid.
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
    /// Adds the tag byte and varint length of a present DataSerial to the unknown fields' size. For
    /// example, DataSerial = 300 costs 1 tag byte plus 2 varint bytes, 3 in all, and an empty
    /// message costs 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDataSerial) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DataSerial);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Malformed input throws out of the merge, so no partly parsed message is returned.
    /// </summary>
    public static TProtoTestInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTestInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then parses only that many bytes, so several messages can follow
    /// one another on a single stream.
    /// </summary>
    public static TProtoTestInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoTestInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; read-only status is tracked only by the Builder's
    /// resultIsReadOnly flag.
    /// </summary>
    private TProtoTestInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoTestInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTestInfo, TProtoTestInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Allocates nothing: result is the shared default, marked read-only so that the first change
      /// copies it instead of altering the default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoTestInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared, meaning the default, a prototype, or a message already
      /// returned by BuildPartial. Every mutating path calls PrepareBuilder to respect it.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoTestInfo result;

      /// <summary>
      /// When result is shared, swaps in a new message and clears the flag before merging. Clearing
      /// it first makes the nested MergeFrom's own PrepareBuilder call a no-op instead of a second
      /// copy. The old values are then merged in.
      /// </summary>
      private TProtoTestInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTestInfo original = result;
          result = new TProtoTestInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTestInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can safely be shared by the clone too; an unshared one is merged into a
      /// new Builder so the two never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoTestInfo.Descriptor; }
      }

      public override TProtoTestInfo DefaultInstanceForType {
        get { return TProtoTestInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so a later change on this builder copies first
      /// and the returned message keeps its values.
      /// </summary>
      public override TProtoTestInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTestInfo) {
          return MergeFrom((TProtoTestInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only fields present in other, so a value here survives when other lacks that field.
      /// For example, DataSerial 5 stays 5 after merging a message without the field, while other's
      /// 7 would replace it.
      /// </summary>
      public override Builder MergeFrom(TProtoTestInfo other) {
        if (other == TProtoTestInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDataSerial) {
          DataSerial = other.DataSerial;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until the stream ends. A tag of 0 with a field name comes from name-keyed input: a
      /// known name is mapped to its numeric tag, and an unknown name is kept as an unknown field.
      /// Tag 0 without a name throws. An end-group tag returns early. Any other unrecognized tag is
      /// kept rather than dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily, seeded from the existing unknown fields, and stored back only if
        // something was added.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTestInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTestInfoFieldTags[field_ordinal];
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
              // Reads straight into result, which PrepareBuilder above has made private to this
              // builder; the presence flag takes the read's return value.
              result.hasDataSerial = input.ReadUInt32(ref result.dataSerial_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDataSerial {
        get { return result.hasDataSerial; }
      }

      [global::System.CLSCompliant(false)]
      public uint DataSerial {
        get { return result.DataSerial; }
        set { SetDataSerial(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDataSerial(uint value) {
        PrepareBuilder();
        result.hasDataSerial = true;
        result.dataSerial_ = value;
        return this;
      }

      /// <summary>
      /// Restores 0 and clears presence, so WriteTo skips the field again.
      /// </summary>
      public Builder ClearDataSerial() {
        PrepareBuilder();
        result.hasDataSerial = false;
        result.dataSerial_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
