/*
 * Holds one optional uint field, Counter, and turns it to and from the protocol buffer wire format
 * through the Google.ProtocolBuffers runtime. A separate presence flag tells an explicit zero
 * apart from an unset value. Only the nested Builder changes values; it shares a read-only message
 * until the first change, then edits a copy. ParseFrom runs the builder's tag loop over the input
 * and builds the result. The encoded size is worked out on first use and cached.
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
  /// Message TPacketClientHeart of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketClientHeart : pb::GeneratedMessage<TPacketClientHeart, TPacketClientHeart.Builder>, ProtoInterface {
    /// <summary>
    /// The shared empty message: builders start from it, and MergeFrom ignores it.
    /// </summary>
    private static readonly TPacketClientHeart defaultInstance;

    /// <summary>
    /// Must stay sorted ordinally for Array.BinarySearch, with each entry at the same index as its
    /// tag.
    /// </summary>
    private static readonly string[] _tPacketClientHeartFieldNames;

    /// <summary>
    /// Tag 8 is field 1 with wire type 0 (varint): 1&lt;&lt;3 | 0 = 8.
    /// </summary>
    private static readonly uint[] _tPacketClientHeartFieldTags;

    static TPacketClientHeart() {
      defaultInstance = new TPacketClientHeart().MakeReadOnly();
      _tPacketClientHeartFieldNames = new string[] { "Counter",  };
      _tPacketClientHeartFieldTags = new uint[] { 8,  };
      // Reads PlusCmd.Descriptor so that PlusCmd's static setup has run before the descriptor
      // accessors are used; the comparison is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketClientHeart() { }

    public static TPacketClientHeart DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketClientHeart DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketClientHeart ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketClientHeart__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketClientHeart, TPacketClientHeart.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketClientHeart__FieldAccessorTable; }
    }

    public const int CounterFieldNumber = 1;

    /// <summary>
    /// Separate from counter_ so that a Counter set to 0 is still written, while a Counter that was
    /// never set is left out.
    /// </summary>
    private bool hasCounter;

    private uint counter_ = 0;

    public bool HasCounter {
      get { return hasCounter; }
    }

    [global::System.CLSCompliant(false)]
    public uint Counter {
      // Returns 0 when unset; check HasCounter to tell that apart from an explicit zero.
      get { return counter_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketClientHeartFieldNames;
      // Writes only when the value is present, so an unset Counter costs no bytes.
      if (hasCounter) {
        output.WriteUInt32(1, field_names[0], Counter);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A built message is never changed afterwards, because the builder
    /// copies it first, so the cache stays valid.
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
      if (hasCounter) {
        // One tag byte plus the varint of the value. A Counter of 0 gives 1 + 1 = 2 bytes, and 300
        // gives 1 + 2 = 3.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Counter);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every overload follows one path: a new builder, a merge of the whole input, then
    /// BuildParsed.
    /// </summary>
    public static TPacketClientHeart ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketClientHeart ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and parses only that many bytes, so messages can be stacked in
    /// one stream.
    /// </summary>
    public static TPacketClientHeart ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketClientHeart ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// A uint and a flag have nothing to freeze, so the instance is returned as it is.
    /// </summary>
    private TPacketClientHeart MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this message until the returned builder changes something.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketClientHeart prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketClientHeart, TPacketClientHeart.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketClientHeart cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While this is true, result may be shared, so every setter calls PrepareBuilder before
      /// writing.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketClientHeart result;

      /// <summary>
      /// On the first change it replaces the shared message with a new one and copies its values
      /// across. After that, edits go straight into the copy.
      /// </summary>
      private TPacketClientHeart PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketClientHeart original = result;
          result = new TPacketClientHeart();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketClientHeart MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// An editing builder is copied by merging, so the clone and this builder never edit the same
      /// message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketClientHeart.Descriptor; }
      }

      public override TPacketClientHeart DefaultInstanceForType {
        get { return TPacketClientHeart.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result and marks it shared. A later SetCounter on this builder therefore works
      /// on a copy and leaves the returned message unchanged.
      /// </summary>
      public override TPacketClientHeart BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketClientHeart) {
          return MergeFrom((TPacketClientHeart) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketClientHeart other) {
        if (other == TPacketClientHeart.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCounter) {
          // The single value in other replaces the current one when other has it set. When it is
          // unset, the current value is kept.
          Counter = other.Counter;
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
        // ReadTag returns false when the input runs out, which ends the loop.
        while (input.ReadTag(out tag, out field_name)) {
          // Named-field input arrives with tag 0. The name is looked up to find its tag, and
          // unmatched names are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketClientHeartFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketClientHeartFieldTags[field_ordinal];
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
              // Tag 0 is never a valid field tag, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Stops at an end-group tag, which marks the end of this message when it is nested
              // as a group. Unknown fields read so far are kept.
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
              // Reads a varint into counter_ in place. A successful read marks the field present,
              // even when its value is 0.
              result.hasCounter = input.ReadUInt32(ref result.counter_);
              break;
            }
          }
        }

        // Unknown fields are rebuilt only when some were read, and they are added to those the
        // message already held.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasCounter {
        get { return result.hasCounter; }
      }

      [global::System.CLSCompliant(false)]
      public uint Counter {
        get { return result.Counter; }
        set { SetCounter(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCounter(uint value) {
        PrepareBuilder();
        result.hasCounter = true;
        result.counter_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the unset state, so WriteTo omits the field and HasCounter returns false.
      /// </summary>
      public Builder ClearCounter() {
        PrepareBuilder();
        result.hasCounter = false;
        result.counter_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
