/*
 * Holds a protocol buffers message with one optional embedded field, number 1, of type
 * TPacketGlobalPrt, together with the mutable Builder that creates it. Every parse goes through a
 * Builder: ParseFrom makes an empty one, MergeFrom reads tags from the input into it, and
 * BuildParsed returns the finished message. The Builder shares its result instance with the
 * messages it hands out and copies it on the first change after that, so a message that has been
 * handed out is not written to again. The serialized size is computed once and cached, and WriteTo
 * fills that cache before it writes anything.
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
  /// Message TRespGlobalPrt of GlobalPrt.proto (BTSPLUS.GlobalPrt), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespGlobalPrt : pb::GeneratedMessage<TRespGlobalPrt, TRespGlobalPrt.Builder>, ProtoInterface {
    /// <summary>
    /// The shared empty message: a new Builder starts from it, Clear goes back to it, and MergeFrom
    /// returns early when it is given it.
    /// </summary>
    private static readonly TRespGlobalPrt defaultInstance;

    /// <summary>
    /// Must stay sorted in ordinal order, because MergeFrom finds names here by binary search.
    /// </summary>
    private static readonly string[] _tRespGlobalPrtFieldNames;

    /// <summary>
    /// Runs parallel to the field names; tag 10 is field 1 shifted left by three bits with wire
    /// type 2, the length-delimited type: (1 &lt;&lt; 3) | 2 = 10.
    /// </summary>
    private static readonly uint[] _tRespGlobalPrtFieldTags;

    static TRespGlobalPrt() {
      defaultInstance = new TRespGlobalPrt().MakeReadOnly();
      _tRespGlobalPrtFieldNames = new string[] { "RespGlobalPrt",  };
      _tRespGlobalPrtFieldTags = new uint[] { 10,  };
      // The result is discarded; reading GlobalPrt.Descriptor only forces that class's static
      // initialization to run before this type is used.
      object.ReferenceEquals(global::BTSPLUS.GlobalPrt.Descriptor, null);
    }

    private TRespGlobalPrt() { }

    public static TRespGlobalPrt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespGlobalPrt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespGlobalPrt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TRespGlobalPrt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespGlobalPrt, TRespGlobalPrt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TRespGlobalPrt__FieldAccessorTable; }
    }

    public const int RespGlobalPrtFieldNumber = 1;

    private bool hasRespGlobalPrt;

    private global::BTSPLUS.TPacketGlobalPrt respGlobalPrt_;

    /// <summary>
    /// Tells a field that was explicitly set, even to an empty message, apart from the default
    /// value that RespGlobalPrt returns.
    /// </summary>
    public bool HasRespGlobalPrt {
      get { return hasRespGlobalPrt; }
    }

    public global::BTSPLUS.TPacketGlobalPrt RespGlobalPrt {
      // Never returns null; when the field is unset or cleared, it returns
      // TPacketGlobalPrt.DefaultInstance instead.
      get { return respGlobalPrt_ ?? global::BTSPLUS.TPacketGlobalPrt.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// CalcSerializedSize runs first so the cached size is ready. Field 1 is written only when its
    /// flag is set, so an explicitly set empty message still goes out as tag 10 with length 0.
    /// Unknown fields are written last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespGlobalPrtFieldNames;
      if (hasRespGlobalPrt) {
        output.WriteMessage(1, field_names[0], RespGlobalPrt);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed, since real sizes are 0 or more. Nothing in this
    /// class resets it, so it stays valid only because handed-out messages are not changed.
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
      if (hasRespGlobalPrt) {
        // Adds the tag byte, the varint length and the nested size; for example, a 3-byte nested
        // message costs 1 + 1 + 3 = 5 bytes.
        size += pb::CodedOutputStream.ComputeMessageSize(1, RespGlobalPrt);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts from a fresh builder, merges the whole input into it and
    /// returns the message from BuildParsed. The cast is needed because MergeFrom is typed on the
    /// base builder.
    /// </summary>
    public static TRespGlobalPrt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespGlobalPrt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages written
    /// one after another on the same stream can be read in turn.
    /// </summary>
    public static TRespGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TRespGlobalPrt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only when it is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespGlobalPrt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespGlobalPrt, TRespGlobalPrt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance marked read-only, so the first setter copies it rather
      /// than changing the shared default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespGlobalPrt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be held by a message handed out earlier or by DefaultInstance;
      /// every write must go through PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespGlobalPrt result;

      /// <summary>
      /// The flag is cleared before MergeFrom(original) on purpose. That MergeFrom calls
      /// PrepareBuilder again, and with the flag still set the two calls would recurse without end.
      /// </summary>
      private TRespGlobalPrt PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespGlobalPrt original = result;
          result = new TRespGlobalPrt();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespGlobalPrt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without copying it, so a message already built from it is left
      /// untouched.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can stay shared between the two builders. A result still being edited is
      /// copied into a fresh builder, so the two builders never write to the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespGlobalPrt.Descriptor; }
      }

      public override TRespGlobalPrt DefaultInstanceForType {
        get { return TRespGlobalPrt.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only, so the next setter copies it. Calling this again with no
      /// changes in between returns the same instance.
      /// </summary>
      public override TRespGlobalPrt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any message of another type is merged by the base class implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespGlobalPrt) {
          return MergeFrom((TRespGlobalPrt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespGlobalPrt other) {
        // Compares by reference, so only the shared default instance itself is skipped. When field
        // 1 is set, it is merged into the current value rather than replacing it, and unknown
        // fields are added to the existing set.
        if (other == TRespGlobalPrt.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasRespGlobalPrt) {
          MergeRespGlobalPrt(other.RespGlobalPrt);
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
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name means the field is identified by its name. The name
          // is turned into its tag through the parallel arrays, and a name that is not found is
          // kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespGlobalPrtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespGlobalPrtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is never a valid field, so parsing stops with an error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is being read as a group; any unknown
              // fields collected so far are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognized tags are kept rather than skipped, so writing the message out again
              // preserves them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A repeated field 1 is merged into the value already read. BuildPartial accepts a
              // nested message that is not complete, and the property setter also sets the flag.
              global::BTSPLUS.TPacketGlobalPrt.Builder subBuilder = global::BTSPLUS.TPacketGlobalPrt.CreateBuilder();
              if (result.hasRespGlobalPrt) {
                subBuilder.MergeFrom(RespGlobalPrt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RespGlobalPrt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The unknown-field set is replaced only when an unknown field was actually seen during
        // this read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasRespGlobalPrt {
        get { return result.hasRespGlobalPrt; }
      }

      public global::BTSPLUS.TPacketGlobalPrt RespGlobalPrt {
        get { return result.RespGlobalPrt; }
        set { SetRespGlobalPrt(value); }
      }

      /// <summary>
      /// Rejects null; the flag is set even when value is the default instance.
      /// </summary>
      public Builder SetRespGlobalPrt(global::BTSPLUS.TPacketGlobalPrt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRespGlobalPrt = true;
        result.respGlobalPrt_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message returned by builderForValue.Build() at the time of this call.
      /// </summary>
      public Builder SetRespGlobalPrt(global::BTSPLUS.TPacketGlobalPrt.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRespGlobalPrt = true;
        result.respGlobalPrt_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already present, a new message is built from it with value
      /// merged on top; otherwise value is stored as it is. Either way, the flag ends up set.
      /// </summary>
      public Builder MergeRespGlobalPrt(global::BTSPLUS.TPacketGlobalPrt value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRespGlobalPrt &&
            result.respGlobalPrt_ != global::BTSPLUS.TPacketGlobalPrt.DefaultInstance) {
            result.respGlobalPrt_ = global::BTSPLUS.TPacketGlobalPrt.CreateBuilder(result.respGlobalPrt_).MergeFrom(value).BuildPartial();
        } else {
          result.respGlobalPrt_ = value;
        }
        result.hasRespGlobalPrt = true;
        return this;
      }

      /// <summary>
      /// After this, HasRespGlobalPrt is false and RespGlobalPrt returns the default instance.
      /// </summary>
      public Builder ClearRespGlobalPrt() {
        PrepareBuilder();
        result.hasRespGlobalPrt = false;
        result.respGlobalPrt_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
