/*
 * Holds a message with two optional unsigned fields, ChNo (field 1) and State (field 2), plus any
 * unrecognised fields, and converts it to and from the protocol buffer wire format. Instances come
 * from the nested Builder, which shares its starting message until the first change and then works
 * on a private copy; BuildPartial hands that copy out and marks it shared again. Parsing runs
 * ParseFrom, then Builder.MergeFrom on the input, then BuildParsed. Serialising runs WriteTo,
 * which first caches the byte size. Each field has its own has-flag, so a field set to 0 is still
 * written while an unset field is left out.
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
  /// Message TProtoVWResetOne of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoVWResetOne : pb::GeneratedMessage<TProtoVWResetOne, TProtoVWResetOne.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message returned by DefaultInstance and used by new and cleared builders as
    /// their starting value; MergeFrom recognises it by reference and skips it.
    /// </summary>
    private static readonly TProtoVWResetOne defaultInstance;

    /// <summary>
    /// Field names searched with Array.BinarySearch during parsing, so they must stay in ordinal
    /// order and keep the same index as the matching entry in the tag array.
    /// </summary>
    private static readonly string[] _tProtoVWResetOneFieldNames;

    /// <summary>
    /// Wire tags for the names above, each computed as field number × 8 + wire type: ChNo is 1×8+0
    /// = 8 and State is 2×8+0 = 16, both varints.
    /// </summary>
    private static readonly uint[] _tProtoVWResetOneFieldTags;

    static TProtoVWResetOne() {
      defaultInstance = new TProtoVWResetOne().MakeReadOnly();
      _tProtoVWResetOneFieldNames = new string[] { "ChNo", "State",  };
      _tProtoVWResetOneFieldTags = new uint[] { 8, 16,  };
      // Reading PlusCmd.Descriptor makes sure that class, which holds the descriptor and accessor
      // table used below, is initialised first; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so new messages come only from this class and its Builder.
    /// </summary>
    private TProtoVWResetOne() { }

    public static TProtoVWResetOne DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoVWResetOne DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoVWResetOne ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoVWResetOne__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoVWResetOne, TProtoVWResetOne.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoVWResetOne__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// True only after ChNo has been set or parsed; WriteTo and CalcSerializedSize skip the field
    /// when it is false.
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
    /// There are no required fields, so every instance, including an empty one, reports itself
    /// complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, so a later SerializedSize read returns without
      // recalculating.
      CalcSerializedSize();
      string[] field_names = _tProtoVWResetOneFieldNames;
      if (hasChNo) {
        // The field name goes along with the number so name-based output formats can use it;
        // binary output uses the number.
        output.WriteUInt32(1, field_names[0], ChNo);
      }
      if (hasState) {
        output.WriteUInt32(2, field_names[1], State);
      }
      // Unrecognised fields kept from parsing are written back after the known ones, so a message
      // passed through keeps data this type does not read.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the value is returned as is by both SerializedSize and
    /// CalcSerializedSize.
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
    /// Sums each present field's tag byte and varint length plus the unknown fields, then caches
    /// the total. Example: ChNo = 3 and State = 300 give 1+1 bytes for ChNo and 1+2 for State, 5
    /// bytes in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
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

    public static TProtoVWResetOne ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload starts from an empty builder, merges all fields read from the
      // input and returns the result; a field that appears twice keeps its last value.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoVWResetOne ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then only that many bytes, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static TProtoVWResetOne ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoVWResetOne ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without copying; it is the builder's read-only flag that keeps
    /// later setter calls from reaching this object.
    /// </summary>
    private TProtoVWResetOne MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The builder shares prototype and copies it only on its first change, so prototype itself is
    /// not modified.
    /// </summary>
    public static Builder CreateBuilder(TProtoVWResetOne prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoVWResetOne, TProtoVWResetOne.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoVWResetOne cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with DefaultInstance, a prototype or an already built message;
      /// every setter calls PrepareBuilder first to get a private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoVWResetOne result;

      /// <summary>
      /// Copy-on-write step: replaces a shared result with a fresh message and merges the old
      /// fields into it. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again and would otherwise recurse without end.
      /// </summary>
      private TProtoVWResetOne PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoVWResetOne original = result;
          result = new TProtoVWResetOne();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoVWResetOne MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to sharing DefaultInstance instead of zeroing fields, so a message built earlier
      /// from this builder is left as it was.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can go to the new builder directly because each builder copies before
      /// changing it; a private result is merged into a fresh builder so the two stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoVWResetOne.Descriptor; }
      }

      public override TProtoVWResetOne DefaultInstanceForType {
        get { return TProtoVWResetOne.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before returning it, so later setters on this builder work on a new
      /// copy and the returned message stays as built; calling it twice returns the same object.
      /// </summary>
      public override TProtoVWResetOne BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoVWResetOne) {
          return MergeFrom((TProtoVWResetOne) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoVWResetOne other) {
        // The default instance has nothing set, so merging it changes nothing and no copy is made.
        if (other == TProtoVWResetOne.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other are copied, and they overwrite this builder's values;
        // absent fields keep their current values.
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

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // Reads until the input ends, when ReadTag returns false, or until an end-group tag
        // appears.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that names its fields; the name is looked up
          // to get the usual tag, and a name not in the list is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoVWResetOneFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoVWResetOneFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field key, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // unknown fields collected so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag, including a known field number with an unexpected wire type, goes
              // to the unknown set, which is created once from the existing unknown fields so
              // those are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // Reads straight into the message field, and the has-flag takes ReadUInt32's return
              // value.
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
            case 16: {
              result.hasState = input.ReadUInt32(ref result.state_);
              break;
            }
          }
        }

        // The unknown set is replaced only if at least one unknown field was met.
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
      /// Clears the flag and the value together, leaving the field as if it had never been set.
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
