/*
 * Defines a read-only protocol-buffer message with one repeated field, Light (field 1), which is a
 * list of TProtoLightenOne sub-messages, along with a Builder that assembles it. The ParseFrom
 * overloads all run the input through a new Builder and return the frozen result. Until its first
 * change, the Builder shares a read-only message, then copies it. On the wire each entry is
 * written as a length-delimited embedded message under tag 10, and the total size is computed once
 * and cached.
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
  /// Message TPacketLighten of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketLighten : pb::GeneratedMessage<TPacketLighten, TPacketLighten.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only message. Builders start from it, and MergeFrom skips it by
    /// reference.
    /// </summary>
    private static readonly TPacketLighten defaultInstance;

    /// <summary>
    /// Names in ordinal order, parallel to the tag array. With one entry the binary search is
    /// trivial, but adding names requires keeping that order.
    /// </summary>
    private static readonly string[] _tPacketLightenFieldNames;

    private static readonly uint[] _tPacketLightenFieldTags;

    static TPacketLighten() {
      defaultInstance = new TPacketLighten().MakeReadOnly();
      _tPacketLightenFieldNames = new string[] { "Light",  };
      // 10 is field 1 (1<<3 = 8) combined with wire type 2 for a length-delimited embedded
      // message.
      _tPacketLightenFieldTags = new uint[] { 10,  };
      // Forces PlusCmd's static initialization so its descriptor and accessor table exist; the
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketLighten() { }

    public static TPacketLighten DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketLighten DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketLighten ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketLighten__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketLighten, TPacketLighten.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketLighten__FieldAccessorTable; }
    }

    public const int LightFieldNumber = 1;

    private pbc::PopsicleList<global::BTSPLUS.TProtoLightenOne> light_ = new pbc::PopsicleList<global::BTSPLUS.TProtoLightenOne>();

    public scg::IList<global::BTSPLUS.TProtoLightenOne> LightList {
      // Read-only view of the list, so holders of a built message cannot add, remove or replace
      // entries.
      get { return pbc::Lists.AsReadOnly(light_); }
    }

    public int LightCount {
      get { return light_.Count; }
    }

    public global::BTSPLUS.TProtoLightenOne GetLight(int index) {
      return light_[index];
    }

    /// <summary>
    /// No field is required here, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing.
      CalcSerializedSize();
      string[] field_names = _tPacketLightenFieldNames;
      if (light_.Count > 0) {
        // Nothing is written for an empty list. Otherwise each entry goes out with tag 10, its
        // length and its own bytes.
        output.WriteMessageArray(1, field_names[0], light_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed.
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
    /// Adds ComputeMessageSize(1, element) for each entry: one tag byte, the varint length prefix
    /// and the entry's serialized size. An entry of 5 bytes costs 1 + 1 + 5 = 7; an empty list adds
    /// 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      foreach (global::BTSPLUS.TProtoLightenOne element in LightList) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and returns the frozen
    /// message; entries found across the input are appended in order.
    /// </summary>
    public static TPacketLighten ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketLighten ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first, then only that many bytes, so several messages can share one
    /// stream.
    /// </summary>
    public static TPacketLighten ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketLighten ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the list in place and returns the same object, for the default instance and for
    /// BuildPartial.
    /// </summary>
    private TPacketLighten MakeReadOnly() {
      light_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketLighten prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketLighten, TPacketLighten.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketLighten cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketLighten result;

      /// <summary>
      /// Copy-on-write step. A read-only result is swapped for a new empty message and merged into
      /// it. The flag is cleared before MergeFrom so that MergeFrom's own call here does not
      /// recurse.
      /// </summary>
      private TPacketLighten PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketLighten original = result;
          result = new TPacketLighten();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketLighten MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared; a mutable one is copied by merging so the two builders
      /// never share a list.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketLighten.Descriptor; }
      }

      public override TPacketLighten DefaultInstanceForType {
        get { return TPacketLighten.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current message and returns it without copying. Because result stays marked
      /// read-only, the next edit copies it and the returned message keeps its contents.
      /// </summary>
      public override TPacketLighten BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketLighten) {
          return MergeFrom((TPacketLighten) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketLighten other) {
        // Reference comparison with the shared default, which has nothing to merge.
        if (other == TPacketLighten.DefaultInstance) return this;
        PrepareBuilder();
        if (other.light_.Count != 0) {
          // Appends the other message's entries after the existing ones and does not replace them.
          result.light_.Add(other.light_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Light entries are appended,
      /// and every other tag goes into an unknown-field set that is created on first need.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the field was identified by name. A known name is mapped
          // to tag 10; an unknown one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketLightenFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketLightenFieldTags[field_ordinal];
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
              // A zero tag with no name is invalid and aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is nested as a group; pending unknown
              // fields are stored first.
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
            // Tag 10 is the only accepted tag. Each occurrence holds one TProtoLightenOne, parsed
            // from its default instance with the same extension registry and appended.
            case 10: {
              input.ReadMessageArray(tag, field_name, result.light_, global::BTSPLUS.TProtoLightenOne.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Runs the copy-on-write step, then returns the builder's own mutable list, so edits through
      /// it reach the message being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoLightenOne> LightList {
        get { return PrepareBuilder().light_; }
      }

      public int LightCount {
        // Reads result directly, so no copy is made.
        get { return result.LightCount; }
      }

      public global::BTSPLUS.TProtoLightenOne GetLight(int index) {
        return result.GetLight(index);
      }

      public Builder SetLight(int index, global::BTSPLUS.TProtoLightenOne value) {
        // A null entry is rejected before the copy-on-write step, so a failed call leaves the
        // builder unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.light_[index] = value;
        return this;
      }

      public Builder SetLight(int index, global::BTSPLUS.TProtoLightenOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Stores the message built from builderForValue at the time of this call; index must be
        // below LightCount.
        result.light_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddLight(global::BTSPLUS.TProtoLightenOne value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.light_.Add(value);
        return this;
      }

      public Builder AddLight(global::BTSPLUS.TProtoLightenOne.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        // Builds builderForValue now and appends that message at the end of the list.
        result.light_.Add(builderForValue.Build());
        return this;
      }

      public Builder AddRangeLight(scg::IEnumerable<global::BTSPLUS.TProtoLightenOne> values) {
        PrepareBuilder();
        // Appends the given entries in enumeration order after the existing ones.
        result.light_.Add(values);
        return this;
      }

      public Builder ClearLight() {
        PrepareBuilder();
        result.light_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
