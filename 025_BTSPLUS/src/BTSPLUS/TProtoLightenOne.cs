/*
 * Holds an immutable protocol-buffer message with two unsigned fields, ChNo (field 1) and State
 * (field 2), and converts it to and from the protobuf wire format. New values are made through the
 * nested Builder, which shares an existing message until its first change and then works on a
 * private copy. Parsing goes ParseFrom, then Builder.MergeFrom on the stream, then BuildParsed.
 * Writing emits only the fields marked present, then any unknown fields kept from parsing.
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
  /// Message TProtoLightenOne of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoLightenOne : pb::GeneratedMessage<TProtoLightenOne, TProtoLightenOne.Builder>, ProtoInterface {
    private static readonly TProtoLightenOne defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order for the binary search in MergeFrom; entries line up by index with
    /// the tag array.
    /// </summary>
    private static readonly string[] _tProtoLightenOneFieldNames;

    /// <summary>
    /// Both fields are varints (wire type 0), so each tag is field number × 8: 1×8 = 8 for ChNo and
    /// 2×8 = 16 for State.
    /// </summary>
    private static readonly uint[] _tProtoLightenOneFieldTags;

    static TProtoLightenOne() {
      defaultInstance = new TProtoLightenOne().MakeReadOnly();
      _tProtoLightenOneFieldNames = new string[] { "ChNo", "State",  };
      _tProtoLightenOneFieldTags = new uint[] { 8, 16,  };
      // Reads PlusCmd.Descriptor and discards the result, so PlusCmd's static state, which holds
      // this type's descriptor and accessor table, is initialised along with this class.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TProtoLightenOne() { }

    public static TProtoLightenOne DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoLightenOne DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoLightenOne ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoLightenOne__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoLightenOne, TProtoLightenOne.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoLightenOne__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// One has-flag per field: SetChNo(0) still marks the field present and writes it, while an
    /// unset field reads 0 but is left out of the output.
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

    public const int StateFieldNumber = 2;

    private bool hasState;

    private uint state_ = 0;

    public bool HasState {
      get { return hasState; }
    }

    [global::System.CLSCompliant(false)]
    public uint State {
      get { return state_; }
    }

    /// <summary>
    /// Returns true unconditionally; neither field is required, so an empty message counts as
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so later SerializedSize reads return the stored
      // value.
      CalcSerializedSize();
      string[] field_names = _tProtoLightenOneFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasState) {
        output.WriteUInt32(2, field_names[1], State);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the size is returned without recomputation for the life
    /// of the instance.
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
      // Each present field costs one tag byte plus its varint. ChNo = 5 gives 1 + 1 = 2 bytes and
      // State = 200 gives 1 + 2 = 3 bytes, 5 bytes in total before unknown fields.
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      if (hasState) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, State);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges the whole input into a fresh builder and builds the result;
    /// the registry, if given, is passed through to unknown-field parsing.
    /// </summary>
    public static TProtoLightenOne ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoLightenOne ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, so consecutive messages can be taken from one stream.
    /// </summary>
    public static TProtoLightenOne ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoLightenOne ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; read-only state lives in the Builder's resultIsReadOnly flag.
    /// </summary>
    private TProtoLightenOne MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoLightenOne prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoLightenOne, TProtoLightenOne.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoLightenOne cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared, whether with DefaultInstance, a prototype or a message
      /// already handed out, so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoLightenOne result;

      /// <summary>
      /// Copy-on-write step run by every mutating member; the nested MergeFrom sees the flag
      /// already false and does not copy again.
      /// </summary>
      private TProtoLightenOne PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoLightenOne original = result;
          result = new TProtoLightenOne();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoLightenOne MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to sharing DefaultInstance rather than resetting fields, leaving messages built
      /// earlier untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; a private result is copied, so two builders never write
      /// to one message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoLightenOne.Descriptor; }
      }

      public override TProtoLightenOne DefaultInstanceForType {
        get { return TProtoLightenOne.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before returning it, so later changes through this builder go to a
      /// copy.
      /// </summary>
      public override TProtoLightenOne BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoLightenOne) {
          return MergeFrom((TProtoLightenOne) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoLightenOne other) {
        // Merging the default message is a no-op and skips the copy step.
        if (other == TProtoLightenOne.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite ours; other's unknown fields are appended to
        // ours.
        if (other.HasChNo) {
          ChNo = other.ChNo;
        }
        if (other.HasState) {
          State = other.State;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing recognised values
      /// directly in result; a repeated tag overwrites the earlier value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that give field names instead of numbers return tag 0 with a name. The name is
          // mapped to its tag, for example "State" gives index 1 and so tag 16, and unknown names
          // are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoLightenOneFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoLightenOneFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is invalid and aborts parsing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is parsed as a group; collected
              // unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept; the set is created only when the first one appears.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 16: {
              result.hasState = input.ReadUInt32(ref result.state_);
              break;
            }
          }
        }

        // Saves unknown fields only if any were collected.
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

      /// <summary>
      /// Clears both the flag and the value, so the field is skipped on output and reads 0.
      /// </summary>
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }

      public bool HasState {
        get { return result.hasState; }
      }

      [global::System.CLSCompliant(false)]
      public uint State {
        get { return result.State; }
        set { SetState(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetState(uint value) {
        PrepareBuilder();
        result.hasState = true;
        result.state_ = value;
        return this;
      }

      public Builder ClearState() {
        PrepareBuilder();
        result.hasState = false;
        result.state_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
