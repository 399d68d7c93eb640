/*
 * Holds one optional nested TAbnormalDevStatus as field 1 and converts it to and from the protobuf
 * wire form. Every ParseFrom overload starts an empty Builder, merges the input into it and builds
 * the message. WriteTo and SerializedSize go the other way and share a cached size. The Builder
 * works copy-on-write: it points at a shared message, either the default instance or a prototype,
 * and copies it only on the first change, so messages it has already returned are not altered by
 * later builder calls.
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
  /// Message TRespAbnormalDevStatus of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespAbnormalDevStatus : pb::GeneratedMessage<TRespAbnormalDevStatus, TRespAbnormalDevStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message that new and cleared builders start from. MergeFrom compares against it
    /// by reference to skip empty input.
    /// </summary>
    private static readonly TRespAbnormalDevStatus defaultInstance;

    /// <summary>
    /// Field names for the parser's name-keyed path, which binary-searches them ordinally. The
    /// array must stay sorted and in step, index by index, with _tRespAbnormalDevStatusFieldTags.
    /// </summary>
    private static readonly string[] _tRespAbnormalDevStatusFieldNames;

    /// <summary>
    /// 10 is field number 1 shifted left by three, combined with wire type 2 (length-delimited),
    /// the form an embedded message takes: (1 &lt;&lt; 3) | 2.
    /// </summary>
    private static readonly uint[] _tRespAbnormalDevStatusFieldTags;

    static TRespAbnormalDevStatus() {
      defaultInstance = new TRespAbnormalDevStatus().MakeReadOnly();
      _tRespAbnormalDevStatusFieldNames = new string[] { "Status",  };
      _tRespAbnormalDevStatusFieldTags = new uint[] { 10,  };
      // Reads PlusCmd.Descriptor only to run that class's static initialization, so the descriptor
      // and accessor table returned below are set before anyone asks for them. The comparison
      // result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TRespAbnormalDevStatus() { }

    public static TRespAbnormalDevStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespAbnormalDevStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespAbnormalDevStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespAbnormalDevStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespAbnormalDevStatus, TRespAbnormalDevStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespAbnormalDevStatus__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;

    /// <summary>
    /// Presence is kept apart from status_ because the Status getter never returns null and so
    /// cannot show whether the field was set.
    /// </summary>
    private bool hasStatus;

    private global::BTSPLUS.TAbnormalDevStatus status_;

    public bool HasStatus {
      get { return hasStatus; }
    }

    public global::BTSPLUS.TAbnormalDevStatus Status {
      // An unset or cleared field reads as the shared empty TAbnormalDevStatus rather than null.
      get { return status_ ?? global::BTSPLUS.TAbnormalDevStatus.DefaultInstance; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked here, so every instance reports itself complete.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing, so a later SerializedSize call finds the
      // value ready.
      CalcSerializedSize();
      string[] field_names = _tRespAbnormalDevStatusFieldNames;
      if (hasStatus) {
        // Written only when set, so an unset field adds no bytes. Unknown fields kept from parsing
        // are written after it.
        output.WriteMessage(1, field_names[0], Status);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet. Nothing in this class resets it, so the first computed value is
    /// kept.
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
      if (hasStatus) {
        // Counts the tag byte, the length prefix and the nested message's own size. For a 5-byte
        // nested message that is 1 + 1 + 5 = 7.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TRespAbnormalDevStatus ParseFrom(pb::ByteString data) {
      // All parse overloads have this shape: an empty builder merges the input, then BuildParsed
      // returns the message. The cast turns the library's return type back into this Builder.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a length prefix first, so several messages can follow one another
      // on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TRespAbnormalDevStatus MakeReadOnly() {
      // Returns the same instance without freezing anything. Read-only state lives only in the
      // builder's resultIsReadOnly flag.
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespAbnormalDevStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespAbnormalDevStatus, TRespAbnormalDevStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts by sharing the default instance. The read-only flag makes the first change copy
        // it instead of editing it.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespAbnormalDevStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TRespAbnormalDevStatus result;

      /// <summary>
      /// Copy-on-write step run before every change: when result is shared, a fresh instance
      /// replaces it and the old values are merged in.
      /// </summary>
      private TRespAbnormalDevStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespAbnormalDevStatus original = result;
          result = new TRespAbnormalDevStatus();
          // The flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder
          // again. With the flag still set, that call would make another copy and recurse without
          // end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespAbnormalDevStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops the working copy and shares the default instance again, so the next change starts
        // from empty, unknown fields included.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared by the clone too. A private one is copied, so the two
        // builders never edit one instance.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespAbnormalDevStatus.Descriptor; }
      }

      public override TRespAbnormalDevStatus DefaultInstanceForType {
        get { return TRespAbnormalDevStatus.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result as it is and marks it shared, so the next setter copies first and the
      /// returned message keeps its values. A builder never written to returns the instance it
      /// started with.
      /// </summary>
      public override TRespAbnormalDevStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespAbnormalDevStatus) {
          return MergeFrom((TRespAbnormalDevStatus) other);
        } else {
          // Messages of other types are left to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespAbnormalDevStatus other) {
        // Merging the empty default adds nothing, so the builder is not even copied.
        if (other == TRespAbnormalDevStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          // The nested message is merged field by field into any existing Status rather than
          // replacing it.
          MergeStatus(other.Status);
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
        // ReadTag yields either a numeric tag or, for name-keyed input, tag 0 with a field name.
        // The loop ends when ReadTag reports no more input.
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            // The name lookup maps "Status" to tag 10, so it takes the same case as binary input.
            // An unknown name goes into the unknown fields and the loop moves on.
            int field_ordinal = global::System.Array.BinarySearch(_tRespAbnormalDevStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespAbnormalDevStatusFieldTags[field_ordinal];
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
              // Tag 0 with no name is never a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group. Parsing stops here after
              // saving any unknown fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                // The unknown-field builder is created on first need from the fields already held.
                // Earlier unknown fields are kept, and input with none allocates nothing.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              global::BTSPLUS.TAbnormalDevStatus.Builder subBuilder = global::BTSPLUS.TAbnormalDevStatus.CreateBuilder();
              // Seeding the sub-builder with the current Status makes a repeated field 1 merge
              // into the earlier one instead of replacing it.
              if (result.hasStatus) {
                subBuilder.MergeFrom(Status);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Status setter also sets hasStatus.
              Status = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }

      public global::BTSPLUS.TAbnormalDevStatus Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }

      public Builder SetStatus(global::BTSPLUS.TAbnormalDevStatus value) {
        // The argument check runs before PrepareBuilder, so a rejected value leaves the builder as
        // it was.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      public Builder SetStatus(global::BTSPLUS.TAbnormalDevStatus.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStatus = true;
        // Stores the message built from builderForValue, not the builder itself.
        result.status_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStatus(global::BTSPLUS.TAbnormalDevStatus value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges only into a real existing value. When Status is unset or is the shared default,
        // the incoming message is stored as it is. Example: an existing status with one field set,
        // merged with one that sets another field, yields a message with both.
        if (result.hasStatus &&
            result.status_ != global::BTSPLUS.TAbnormalDevStatus.DefaultInstance) {
            result.status_ = global::BTSPLUS.TAbnormalDevStatus.CreateBuilder(result.status_).MergeFrom(value).BuildPartial();
        } else {
          result.status_ = value;
        }
        result.hasStatus = true;
        return this;
      }

      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        // null lets the Status getter fall back to the default instance.
        result.status_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
