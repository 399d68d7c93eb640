/*
 * Holds a reply with two optional fields, an embedded TParallelMap as field 1 and an unsigned
 * operation code as field 2, and converts it to and from the protobuf binary format. Instances are
 * made through the nested Builder. Its setters and its parser write into a private result object,
 * which is copied first whenever it is shared. BuildPartial hands that object out and marks it
 * shared, so later edits copy again. Each field keeps a presence flag beside its value, and only
 * flagged fields are sized and written. Tags the parser does not know are kept as unknown fields
 * and written back out unchanged.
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
  /// Message TRespParallel of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespParallel : pb::GeneratedMessage<TRespParallel, TRespParallel.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message. The parameterless Builder starts from it, MergeFrom skips it by
    /// reference, and Clear returns to it.
    /// </summary>
    private static readonly TRespParallel defaultInstance;

    /// <summary>
    /// Field names sorted in ordinal string order, as Array.BinarySearch in the parse loop
    /// requires. A name placed out of order would not be found, and its field would land in the
    /// unknown set.
    /// </summary>
    private static readonly string[] _tRespParallelFieldNames;

    /// <summary>
    /// Wire tags in the same order as the names above, each being field number times 8 plus the
    /// wire type. Operation is 2*8+0 = 16 (varint) and Parallel is 1*8+2 = 10 (length-delimited).
    /// </summary>
    private static readonly uint[] _tRespParallelFieldTags;

    static TRespParallel() {
      defaultInstance = new TRespParallel().MakeReadOnly();
      _tRespParallelFieldNames = new string[] { "Operation", "Parallel",  };
      _tRespParallelFieldTags = new uint[] { 16, 10,  };
      // Reading the PlusCmd descriptor runs that class's static initializer, so the descriptor and
      // accessor table used below exist before first use. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Only this class creates instances. Outside code goes through DefaultInstance, a builder or
    /// ParseFrom.
    /// </summary>
    private TRespParallel() { }

    public static TRespParallel DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespParallel DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespParallel ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the accessor table live in the PlusCmd holder class and are set up
    /// when its static initializer runs.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespParallel__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespParallel, TRespParallel.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespParallel__FieldAccessorTable; }
    }

    /// <summary>
    /// What was done, as the request asked it (TPacketParallel.Operation: 1 link, 2 unlink); the
    /// client's reply handler reads it (field 2).
    /// </summary>
    public const int OperationFieldNumber = 2;

    /// <summary>
    /// The presence flag is kept apart from the value. A field explicitly set to 0 is still
    /// written, while a field never set is left out even though its getter also returns 0.
    /// </summary>
    private bool hasOperation;

    private uint operation_ = 0;

    public bool HasOperation {
      get { return hasOperation; }
    }

    public uint Operation {
      get { return operation_; }
    }

    public const int ParallelFieldNumber = 1;

    private bool hasParallel;

    /// <summary>
    /// Null when never set or after ClearParallel. The getter below substitutes the shared empty
    /// TParallelMap, so callers never see null.
    /// </summary>
    private global::BTSPLUS.TParallelMap parallel_;

    public bool HasParallel {
      get { return hasParallel; }
    }

    public global::BTSPLUS.TParallelMap Parallel {
      get { return parallel_ ?? global::BTSPLUS.TParallelMap.DefaultInstance; }
    }

    /// <summary>
    /// No field is checked, so every instance counts as initialized, including the empty default.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before any bytes go out. The return value is not used here.
      CalcSerializedSize();
      string[] field_names = _tRespParallelFieldNames;
      if (hasParallel) {
        // field_names is sorted by name, so index 1 is Parallel and index 0 is Operation. The
        // fields themselves are written in field-number order.
        output.WriteMessage(1, field_names[1], Parallel);
      }
      if (hasOperation) {
        output.WriteUInt32(2, field_names[0], Operation);
      }
      // Unknown fields kept from parsing are appended after the known ones, so they survive a
      // round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed, since any real size is zero or more.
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
    /// Sums the tag-and-value sizes of the present fields plus the unknown fields, then stores the
    /// total. For example, Operation = 300 alone costs 1 tag byte plus 2 varint bytes, giving 3.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasParallel) {
        // An embedded message costs its tag, a varint length and its own serialized size.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Parallel);
      }
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, Operation);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a fresh builder through MergeFrom and finishes with
    /// BuildParsed. Unknown tags in the input are kept rather than rejected.
    /// </summary>
    public static TRespParallel ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespParallel ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespParallel ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespParallel ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespParallel ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespParallel ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespParallel ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespParallel ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// follow one another on one stream.
    /// </summary>
    public static TRespParallel ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespParallel ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object without copying. The builder's resultIsReadOnly flag is what keeps a
    /// built message from being edited afterwards.
    /// </summary>
    private TRespParallel MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, which copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespParallel prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespParallel, TRespParallel.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default and marks it read-only, so the first setter copies it instead
      /// of altering DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespParallel cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or the default instance. Every mutating
      /// path calls PrepareBuilder first.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespParallel result;

      /// <summary>
      /// Copy on write: a shared result is replaced by a new instance that receives the old fields
      /// through MergeFrom. The flag is cleared before that merge, because MergeFrom calls
      /// PrepareBuilder itself and would otherwise recurse without end.
      /// </summary>
      private TRespParallel PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespParallel original = result;
          result = new TRespParallel();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespParallel MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the current result without touching it, since a built message may still refer to it.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone too. An unshared one is copied by merging, so
      /// the two builders never edit the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespParallel.Descriptor; }
      }

      public override TRespParallel DefaultInstanceForType {
        get { return TRespParallel.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the current result and marks it shared. A later setter on this builder copies it
      /// first, so the returned message does not change.
      /// </summary>
      public override TRespParallel BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go to the base class, which merges them field by field through
      /// their descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespParallel) {
          return MergeFrom((TRespParallel) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespParallel other) {
        // Reference check: merging the empty default would change nothing, so even the copy
        // PrepareBuilder might make is skipped.
        if (other == TRespParallel.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasParallel) {
          // The embedded map is merged into any existing one rather than replaced. Operation, a
          // scalar, is simply overwritten.
          MergeParallel(other.Parallel);
        }
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only on the first unknown field and seeded with the unknown fields already held,
        // so earlier ones are not lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports a field by name gives tag 0 with that name. The name is looked
          // up to get the real tag, and an unmatched name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespParallelFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespParallelFieldTags[field_ordinal];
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
              // Tag 0 without a name is no valid field, so the input is rejected with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group inside another one.
              // Unknown fields gathered so far are saved before returning.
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
            case 10: {
              // A repeated occurrence of field 1 is merged into the value already read, so two
              // occurrences end up with the fields of both.
              global::BTSPLUS.TParallelMap.Builder subBuilder = global::BTSPLUS.TParallelMap.CreateBuilder();
              if (result.hasParallel) {
                subBuilder.MergeFrom(Parallel);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Parallel property goes to SetParallel, which also sets
              // hasParallel.
              Parallel = subBuilder.BuildPartial();
              break;
            }
            case 16: {
              // ReadUInt32 reports whether a value was read, and that result becomes the presence
              // flag.
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
          }
        }

        // Reached when the input runs out. Unknown fields are saved here as well as on the
        // end-group path.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }

      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }

      /// <summary>
      /// Every setter calls PrepareBuilder first, so a message already handed out by BuildPartial
      /// is not altered.
      /// </summary>
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is no longer written and reads back as 0.
      /// </summary>
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }

      public bool HasParallel {
        get { return result.hasParallel; }
      }

      public global::BTSPLUS.TParallelMap Parallel {
        get { return result.Parallel; }
        set { SetParallel(value); }
      }

      public Builder SetParallel(global::BTSPLUS.TParallelMap value) {
        // Null is refused; ClearParallel is the way to remove the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasParallel = true;
        result.parallel_ = value;
        return this;
      }

      public Builder SetParallel(global::BTSPLUS.TParallelMap.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasParallel = true;
        // The given builder is turned into a message at once through Build, and that message is
        // stored.
        result.parallel_ = builderForValue.Build();
        return this;
      }

      public Builder MergeParallel(global::BTSPLUS.TParallelMap value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // Merges field by field only when a non-default map is already present. Otherwise the
        // given message is stored as it is, since merging into an empty map would yield the same
        // content.
        if (result.hasParallel &&
            result.parallel_ != global::BTSPLUS.TParallelMap.DefaultInstance) {
            result.parallel_ = global::BTSPLUS.TParallelMap.CreateBuilder(result.parallel_).MergeFrom(value).BuildPartial();
        } else {
          result.parallel_ = value;
        }
        result.hasParallel = true;
        return this;
      }

      public Builder ClearParallel() {
        PrepareBuilder();
        result.hasParallel = false;
        // Null rather than the default instance, so the getter's fallback applies.
        result.parallel_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
