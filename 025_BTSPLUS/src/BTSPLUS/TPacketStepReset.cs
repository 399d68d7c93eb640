/*
 * Holds a two-field protobuf message, an unsigned ChNo and a byte-string Guid, as an immutable
 * message class with a mutable Builder. Incoming data goes through the static ParseFrom overloads,
 * which create a Builder, merge the input field by field and return the built message. Outgoing
 * data leaves through WriteTo, which emits only fields whose has-flag is set. The Builder is
 * copy-on-write: it starts by pointing at a shared read-only instance, and PrepareBuilder copies
 * that into a fresh message before the first change, so later builder calls do not alter built
 * messages or DefaultInstance.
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
  /// Message TPacketStepReset of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStepReset : pb::GeneratedMessage<TPacketStepReset, TPacketStepReset.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no fields set. Builders start from it, and MergeFrom treats a
    /// reference to it as nothing to merge.
    /// </summary>
    private static readonly TPacketStepReset defaultInstance;

    private static readonly string[] _tPacketStepResetFieldNames;

    private static readonly uint[] _tPacketStepResetFieldTags;

    static TPacketStepReset() {
      defaultInstance = new TPacketStepReset().MakeReadOnly();
      // Names must stay in ordinal-sorted order because MergeFrom binary-searches them. Each index
      // pairs with the tag at the same index in _tPacketStepResetFieldTags.
      _tPacketStepResetFieldNames = new string[] { "ChNo", "Guid",  };
      // A wire tag is the field number shifted left three bits plus the wire type: ChNo is 1<<3|0
      // = 8 (varint) and Guid is 2<<3|2 = 18 (length-delimited).
      _tPacketStepResetFieldTags = new uint[] { 8, 18,  };
      // Reading PlusCmd.Descriptor makes that class finish its static setup before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer or from a Builder's
    /// PrepareBuilder.
    /// </summary>
    private TPacketStepReset() { }

    public static TPacketStepReset DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStepReset DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStepReset ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStepReset__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStepReset, TPacketStepReset.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStepReset__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// Separates an explicit ChNo of 0 from an unset field; only set fields are written, sized or
    /// merged.
    /// </summary>
    private bool hasChNo;

    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    public const int GuidFieldNumber = 2;

    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// No field is required, so any message, including an empty one, counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache first, so a later SerializedSize read returns the stored value
      // without recomputing.
      CalcSerializedSize();
      string[] field_names = _tPacketStepResetFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasGuid) {
        output.WriteBytes(2, field_names[1], Guid);
      }
      // Fields that parsing did not recognise are written back after the known ones, so they
      // survive a read-then-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed, since any real size is zero or more.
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
    /// For example, ChNo = 5 gives 1 tag byte plus 1 varint byte = 2, and a 16-byte Guid gives 1
    /// tag byte, 1 length byte and 16 data bytes = 18, so the total is 20 plus any unknown fields.
    /// The result is then cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(2, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketStepReset ParseFrom(pb::ByteString data) {
      // Each overload starts from a fresh Builder, merges the whole input and returns the built
      // message.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStepReset ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStepReset ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix and then only that many bytes, so several messages can follow one
      // another in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStepReset ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TPacketStepReset MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStepReset prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStepReset, TPacketStepReset.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Points at the shared default and marks it read-only, so the first setter copies instead
        // of changing DefaultInstance.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStepReset cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketStepReset result;

      /// <summary>
      /// On the first change after construction, Clear or a build, this swaps in a new message and
      /// copies the old values into it. Without this step, setters would alter a message already
      /// handed out.
      /// </summary>
      private TPacketStepReset PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStepReset original = result;
          result = new TPacketStepReset();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStepReset MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        if (resultIsReadOnly) {
          // A read-only result can be shared, because whichever builder changes it first copies
          // it. A mutable result is copied field by field instead.
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStepReset.Descriptor; }
      }

      public override TPacketStepReset DefaultInstanceForType {
        get { return TPacketStepReset.DefaultInstance; }
      }

      public override TPacketStepReset BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the result read-only makes any later setter copy it rather than change the
        // message just returned.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStepReset) {
          return MergeFrom((TPacketStepReset) other);
        } else {
          // Messages of any other type are handed to the base class merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStepReset other) {
        // A reference to the default instance has nothing set, so the merge is skipped. Otherwise
        // only fields whose has-flag is set overwrite values here.
        if (other == TPacketStepReset.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasGuid) {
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
        // The unknown-field builder is created only when a field is not recognised, seeded with
        // the fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from inputs that identify fields by name. A known name is
          // turned into its wire tag, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStepResetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStepResetFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, so control
              // returns before the outer loop reads further.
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
              // The read result becomes the has-flag, so a field that appears on the wire with
              // value 0 still counts as set.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 18: {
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

      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        // Clearing resets both the flag and the value, so the field is neither written nor merged.
        result.chNo_ = 0;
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
        // A null value throws before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged.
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
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
