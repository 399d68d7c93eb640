/*
 * Holds a repeated list of TProtoVWResetOne entries as protocol buffer field 1 and moves it to and
 * from the wire. A built message cannot be changed: there is one shared empty DefaultInstance, the
 * list is frozen, and the serialized size is cached on first use. All parsing goes through the
 * nested Builder. It starts from a read-only message, copies it only when first changed, then
 * freezes and hands out its result on build. The builder's stream merge accepts fields by number
 * or by name and keeps unrecognized fields so they are written back out.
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
  /// Message TPacketVoiceWarmReset of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketVoiceWarmReset : pb::GeneratedMessage<TPacketVoiceWarmReset, TPacketVoiceWarmReset.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen message; new builders start from it, and MergeFrom returns early when
    /// handed this exact instance.
    /// </summary>
    private static readonly TPacketVoiceWarmReset defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, parallel to the tags array below, so the parser can
    /// binary-search a name and take the tag at the same index.
    /// </summary>
    private static readonly string[] _tPacketVoiceWarmResetFieldNames;

    /// <summary>
    /// A wire tag is the field number shifted left three bits plus the wire type: 10 is (1 &lt;&lt;
    /// 3) | 2, which is field 1 as a length-delimited embedded message.
    /// </summary>
    private static readonly uint[] _tPacketVoiceWarmResetFieldTags;

    static TPacketVoiceWarmReset() {
      defaultInstance = new TPacketVoiceWarmReset().MakeReadOnly();
      _tPacketVoiceWarmResetFieldNames = new string[] { "VWSet",  };
      _tPacketVoiceWarmResetFieldTags = new uint[] { 10,  };
      // Reading PlusCmd.Descriptor runs that class's static initialization, which holds this
      // message's descriptor and accessor table; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketVoiceWarmReset() { }

    public static TPacketVoiceWarmReset DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketVoiceWarmReset DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketVoiceWarmReset ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketVoiceWarmReset__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketVoiceWarmReset, TPacketVoiceWarmReset.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketVoiceWarmReset__FieldAccessorTable; }
    }

    public const int VWSetFieldNumber = 1;

    /// <summary>
    /// Backing list for field 1; a built message freezes it in MakeReadOnly, and only a builder
    /// that owns this instance adds to it.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoVWResetOne> vWSet_ = new pbc::PopsicleList<global::BTSPLUS.TProtoVWResetOne>();

    public scg::IList<global::BTSPLUS.TProtoVWResetOne> VWSetList {
      // Callers get a read-only view, so a built message cannot be changed through this property.
      get { return pbc::Lists.AsReadOnly(vWSet_); }
    }

    public int VWSetCount {
      get { return vWSet_.Count; }
    }

    public global::BTSPLUS.TProtoVWResetOne GetVWSet(int index) {
      return vWSet_[index];
    }

    /// <summary>
    /// Returns true unconditionally, because no field here is checked for presence.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Sizes are computed and cached first. Each element is then written with tag 10 and a length
    /// prefix; an empty list writes no bytes for field 1, and unknown fields read earlier are
    /// appended last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketVoiceWarmResetFieldNames;
      if (vWSet_.Count > 0) {
        output.WriteMessageArray(1, field_names[0], vWSet_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any real size is zero or more.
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
    /// Each element costs one tag byte, a varint length and its own bytes: two entries of 5 bytes
    /// give (1 + 1 + 5) * 2 = 14, plus any unknown fields. The total is cached and returned on
    /// every later call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSPLUS.TProtoVWResetOne element in VWSetList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the whole input into it and returns
    /// the frozen result; the optional registry is passed on for extensions in nested data.
    /// </summary>
    public static TPacketVoiceWarmReset ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint byte-length prefix first, so several messages can be read back one after
    /// another from the same stream.
    /// </summary>
    public static TPacketVoiceWarmReset ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketVoiceWarmReset ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list so it can no longer be changed, and returns this for chaining.
    /// </summary>
    private TPacketVoiceWarmReset MakeReadOnly() {
      vWSet_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this read-only message and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketVoiceWarmReset prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketVoiceWarmReset, TPacketVoiceWarmReset.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketVoiceWarmReset cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance, so it must
      /// be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketVoiceWarmReset result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first. A shared result is replaced by a new
      /// instance filled from the old one; an owned result is returned as is.
      /// </summary>
      private TPacketVoiceWarmReset PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketVoiceWarmReset original = result;
          result = new TPacketVoiceWarmReset();
          // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself; if
          // it were cleared afterwards, that inner call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketVoiceWarmReset MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all content by pointing back at the shared empty message, with no copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again; an owned one is copied so the two builders
      /// never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketVoiceWarmReset.Descriptor; }
      }

      public override TPacketVoiceWarmReset DefaultInstanceForType {
        get { return TPacketVoiceWarmReset.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the owned result and marks it shared, so the next change through this builder
      /// copies it instead of altering the message just returned.
      /// </summary>
      public override TPacketVoiceWarmReset BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Same-type messages take the typed path below; any other message goes to the base merge.
        if (other is TPacketVoiceWarmReset) {
          return MergeFrom((TPacketVoiceWarmReset) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketVoiceWarmReset other) {
        if (other == TPacketVoiceWarmReset.DefaultInstance) return this;
        PrepareBuilder();
        // Entries are appended, not replaced: merging a message with 2 entries into a builder with
        // 3 leaves 5, and merging the same message twice doubles its entries.
        if (other.vWSet_.Count != 0) {
          result.vWSet_.Add(other.vWSet_);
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
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that names its fields instead of numbering
          // them. The name is mapped to its tag; an unknown name is stored as an unknown field and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketVoiceWarmResetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketVoiceWarmResetFieldTags[field_ordinal];
            else {
              // The unknown-field builder is made only when needed and starts from the fields
              // already held, so earlier unknown fields are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // collected unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field so that it is written out again by
              // WriteTo.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // Tag 10 carries one length-delimited entry, which is parsed starting from
              // TProtoVWResetOne's default and appended, so repeated occurrences accumulate.
              input.ReadMessageArray(tag, field_name, result.vWSet_, global::BTSPLUS.TProtoVWResetOne.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are stored once at the end rather than after each one.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Returns the builder's own list after the copy step, so edits through it change this
      /// builder only.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoVWResetOne> VWSetList {
        get { return PrepareBuilder().vWSet_; }
      }

      public int VWSetCount {
        // Reads result without the copy step, so counting or fetching never forces a copy.
        get { return result.VWSetCount; }
      }

      public global::BTSPLUS.TProtoVWResetOne GetVWSet(int index) {
        return result.GetVWSet(index);
      }

      public Builder SetVWSet(int index, global::BTSPLUS.TProtoVWResetOne value) {
        // Null is refused before the copy step, so a rejected call leaves the builder as it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.vWSet_[index] = value;
        return this;
      }

      public Builder SetVWSet(int index, global::BTSPLUS.TProtoVWResetOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // The value stored is whatever builderForValue.Build() returns at this moment.
        result.vWSet_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddVWSet(global::BTSPLUS.TProtoVWResetOne value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.vWSet_.Add(value);
        return this;
      }

      public Builder AddVWSet(global::BTSPLUS.TProtoVWResetOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.vWSet_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every value, in order, after the current entries.
      /// </summary>
      public Builder AddRangeVWSet(scg::IEnumerable<global::BTSPLUS.TProtoVWResetOne> values) {
        PrepareBuilder();
        result.vWSet_.Add(values);
        return this;
      }

      public Builder ClearVWSet() {
        PrepareBuilder();
        // Empties the builder's owned copy; the message it was copied from keeps its entries.
        result.vWSet_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
