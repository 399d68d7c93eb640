/*
 * Holds one step-move record as an immutable protobuf message with four required fields and
 * converts it to and from the protobuf wire format. The fields are a byte string MoveTime, two
 * int32 values MoveSeqID and MoveIndex, and an embedded TestInfo MoveFrom. Values are set only
 * through the nested Builder, which starts from a shared read-only instance and copies it into a
 * fresh StepMove on the first change. The static ParseFrom methods merge input into a new builder
 * and finish with BuildParsed. WriteTo and SerializedSize emit the present fields in field-number
 * order, followed by any unknown fields kept from parsing.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message StepMove of StepMove.proto (Proto.StepMove), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StepMove : pb::GeneratedMessage<StepMove, StepMove.Builder> {
    /// <summary>
    /// The single empty, read-only instance; builders start from it, and MergeFrom treats a
    /// reference to it as "nothing to merge".
    /// </summary>
    private static readonly StepMove defaultInstance;

    /// <summary>
    /// Field names are sorted in ordinal order because the stream MergeFrom binary-searches them;
    /// index i pairs with tag i in _stepMoveFieldTags, so the two arrays must be reordered
    /// together.
    /// </summary>
    private static readonly string[] _stepMoveFieldNames;

    /// <summary>
    /// Each tag is the field number times eight plus the wire type. MoveTime is field 1 and
    /// length-delimited (type 2), giving 1*8+2 = 10, and MoveFrom is field 4, giving 34. The int32
    /// fields are varints (type 0), giving 2*8 = 16 and 3*8 = 24.
    /// </summary>
    private static readonly uint[] _stepMoveFieldTags;

    static StepMove() {
      // The private constructor leaves every has-flag false and moveFrom_ null, so this instance
      // reads as an empty message.
      defaultInstance = new StepMove().MakeReadOnly();
      _stepMoveFieldNames = new string[] { "MoveFrom", "MoveIndex", "MoveSeqID", "MoveTime",  };
      _stepMoveFieldTags = new uint[] { 34, 24, 16, 10,  };
      // Reading Proto.StepMove.Descriptor only triggers that class's static set-up, so the
      // descriptor and accessor table exist before this type is used; the comparison result is
      // discarded.
      object.ReferenceEquals(global::Proto.StepMove.Descriptor, null);
    }

    private StepMove() { }

    public static StepMove DefaultInstance {
      get { return defaultInstance; }
    }

    public override StepMove DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StepMove ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.StepMove.internal__static_StepMove__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StepMove, StepMove.Builder> InternalFieldAccessors {
      get { return global::Proto.StepMove.internal__static_StepMove__FieldAccessorTable; }
    }

    public const int MoveTimeFieldNumber = 1;

    private bool hasMoveTime;

    /// <summary>
    /// Starts as ByteString.Empty, so MoveTime never returns null, even when hasMoveTime is false.
    /// </summary>
    private pb::ByteString moveTime_ = pb::ByteString.Empty;

    public bool HasMoveTime {
      get { return hasMoveTime; }
    }

    public pb::ByteString MoveTime {
      get { return moveTime_; }
    }

    public const int MoveSeqIDFieldNumber = 2;

    private bool hasMoveSeqID;

    private int moveSeqID_ = 0;

    public bool HasMoveSeqID {
      get { return hasMoveSeqID; }
    }

    public int MoveSeqID {
      get { return moveSeqID_; }
    }

    public const int MoveIndexFieldNumber = 3;

    private bool hasMoveIndex;

    private int moveIndex_ = 0;

    public bool HasMoveIndex {
      get { return hasMoveIndex; }
    }

    public int MoveIndex {
      get { return moveIndex_; }
    }

    public const int MoveFromFieldNumber = 4;

    private bool hasMoveFrom;

    /// <summary>
    /// Stays null until set or parsed; the MoveFrom getter hides this by substituting
    /// TestInfo.DefaultInstance.
    /// </summary>
    private global::TestInfo moveFrom_;

    public bool HasMoveFrom {
      get { return hasMoveFrom; }
    }

    public global::TestInfo MoveFrom {
      // A message without this field yields an empty TestInfo here, so only HasMoveFrom tells an
      // absent value from an empty one.
      get { return moveFrom_ ?? global::TestInfo.DefaultInstance; }
    }

    /// <summary>
    /// All four fields are required, so one missing flag makes the message uninitialized; the
    /// ParseFrom methods end in BuildParsed, which checks this property.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasMoveTime) return false;
        if (!hasMoveSeqID) return false;
        if (!hasMoveIndex) return false;
        if (!hasMoveFrom) return false;
        // The line above already guarantees MoveFrom is present, so this block only adds the
        // nested check: a MoveFrom lacking any of its own required fields makes this message
        // uninitialized too.
        if (HasMoveFrom) {
          if (!MoveFrom.IsInitialized) return false;
        }
        return true;
      }
    }

    /// <summary>
    /// Fills memoizedSerializedSize for this message, and through ComputeMessageSize for MoveFrom,
    /// before any bytes are written.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      // The names are indexed by sorted position, not field number, so MoveTime uses
      // field_names[3] and MoveFrom uses field_names[0].
      string[] field_names = _stepMoveFieldNames;
      if (hasMoveTime) {
        output.WriteBytes(1, field_names[3], MoveTime);
      }
      if (hasMoveSeqID) {
        output.WriteInt32(2, field_names[2], MoveSeqID);
      }
      if (hasMoveIndex) {
        output.WriteInt32(3, field_names[1], MoveIndex);
      }
      if (hasMoveFrom) {
        output.WriteMessage(4, field_names[0], MoveFrom);
      }
      // Unknown fields collected while parsing are written after the known ones, so a
      // parse-and-write round trip keeps fields this type does not define.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not computed yet"; real sizes are never negative. Nothing in this class resets the
    /// value once it is set.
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
    /// Adds the tag and value size of each present field. For example, MoveSeqID = 300 costs one
    /// tag byte plus a two-byte varint, 3 bytes in all. MoveSeqID = -1 costs 1 + 10 = 11 bytes,
    /// because negative int32 values are sign-extended to 64 bits on the wire.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasMoveTime) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, MoveTime);
      }
      if (hasMoveSeqID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, MoveSeqID);
      }
      if (hasMoveIndex) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, MoveIndex);
      }
      if (hasMoveFrom) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, MoveFrom);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static StepMove ParseFrom(pb::ByteString data) {
      // Each overload fills a new builder and finishes with BuildParsed, so input lacking a
      // required field is rejected rather than returned half-filled.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StepMove ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StepMove ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StepMove ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StepMove ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StepMove ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static StepMove ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StepMove ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms first read a varint byte count, then exactly that many bytes, which lets
    /// several StepMove messages follow one another in one stream.
    /// </summary>
    public static StepMove ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static StepMove ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged; whether a message may still be written to is tracked by
    /// the builder's resultIsReadOnly flag.
    /// </summary>
    private StepMove MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change and then copies it, so this
    /// instance is left as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(StepMove prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StepMove, StepMove.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Points at the shared default without copying; PrepareBuilder makes a private copy before
        // the first write.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(StepMove cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default, a prototype, or a message already returned
      /// by BuildPartial. Every mutating path calls PrepareBuilder, which clears it.
      /// </summary>
      private bool resultIsReadOnly;

      private StepMove result;

      /// <summary>
      /// This is the copy-on-write step. The flag is cleared before MergeFrom(original), because
      /// MergeFrom calls PrepareBuilder itself; with the flag still set, that call would copy again
      /// without end.
      /// </summary>
      private StepMove PrepareBuilder() {
        if (resultIsReadOnly) {
          StepMove original = result;
          result = new StepMove();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StepMove MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, because result may
      /// already be held by a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom, so later changes on either builder stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::StepMove.Descriptor; }
      }

      public override StepMove DefaultInstanceForType {
        get { return StepMove.DefaultInstance; }
      }

      /// <summary>
      /// Does not check required fields. Marking the result read-only means a later setter on this
      /// builder copies first, instead of changing the message just returned.
      /// </summary>
      public override StepMove BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type falls through to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StepMove) {
          return MergeFrom((StepMove) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StepMove other) {
        // Compares by reference with the shared default; merging it would change nothing, so the
        // copy in PrepareBuilder is skipped.
        if (other == StepMove.DefaultInstance) return this;
        PrepareBuilder();
        // Scalars present in other overwrite ours, while MoveFrom is merged field by field. For
        // example, merging {MoveSeqID=5} into {MoveSeqID=2, MoveIndex=7} gives {MoveSeqID=5,
        // MoveIndex=7}.
        if (other.HasMoveTime) {
          MoveTime = other.MoveTime;
        }
        if (other.HasMoveSeqID) {
          MoveSeqID = other.MoveSeqID;
        }
        if (other.HasMoveIndex) {
          MoveIndex = other.MoveIndex;
        }
        if (other.HasMoveFrom) {
          MergeMoveFrom(other.MoveFrom);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. A scalar field seen twice
      /// keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created lazily from the existing UnknownFields, so unknown fields from an earlier merge
        // are kept; it stays null when every tag is known.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A tag of 0 with a name comes from input that identifies fields by name. The name is
          // mapped to its binary tag, for example "MoveIndex" at index 1 becomes 24, and
          // unrecognised names go to the unknown-field set.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_stepMoveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _stepMoveFieldTags[field_ordinal];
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
              // Tag 0 is never a valid protobuf tag, so the input is rejected.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group, so the collected
              // unknown fields are stored before the early return.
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
              // ReadBytes writes through ref and returns whether a value was read, so the has-flag
              // and the value change together.
              result.hasMoveTime = input.ReadBytes(ref result.moveTime_);
              break;
            }
            case 16: {
              result.hasMoveSeqID = input.ReadInt32(ref result.moveSeqID_);
              break;
            }
            case 24: {
              result.hasMoveIndex = input.ReadInt32(ref result.moveIndex_);
              break;
            }
            case 34: {
              // A repeated MoveFrom in the input is merged into the earlier one instead of
              // replacing it, which is why the existing value is loaded into subBuilder first.
              global::TestInfo.Builder subBuilder = global::TestInfo.CreateBuilder();
              if (result.hasMoveFrom) {
                subBuilder.MergeFrom(MoveFrom);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // BuildPartial stores even a partly filled TestInfo; completeness is checked later
              // through IsInitialized.
              MoveFrom = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasMoveTime {
        get { return result.hasMoveTime; }
      }

      public pb::ByteString MoveTime {
        get { return result.MoveTime; }
        set { SetMoveTime(value); }
      }

      public Builder SetMoveTime(pb::ByteString value) {
        // Null is refused; absence is expressed with ClearMoveTime instead.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMoveTime = true;
        result.moveTime_ = value;
        return this;
      }

      public Builder ClearMoveTime() {
        PrepareBuilder();
        result.hasMoveTime = false;
        result.moveTime_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasMoveSeqID {
        get { return result.hasMoveSeqID; }
      }

      public int MoveSeqID {
        get { return result.MoveSeqID; }
        set { SetMoveSeqID(value); }
      }

      public Builder SetMoveSeqID(int value) {
        PrepareBuilder();
        result.hasMoveSeqID = true;
        result.moveSeqID_ = value;
        return this;
      }

      public Builder ClearMoveSeqID() {
        PrepareBuilder();
        result.hasMoveSeqID = false;
        result.moveSeqID_ = 0;
        return this;
      }

      public bool HasMoveIndex {
        get { return result.hasMoveIndex; }
      }

      public int MoveIndex {
        get { return result.MoveIndex; }
        set { SetMoveIndex(value); }
      }

      public Builder SetMoveIndex(int value) {
        PrepareBuilder();
        result.hasMoveIndex = true;
        result.moveIndex_ = value;
        return this;
      }

      public Builder ClearMoveIndex() {
        PrepareBuilder();
        result.hasMoveIndex = false;
        result.moveIndex_ = 0;
        return this;
      }

      public bool HasMoveFrom {
        get { return result.hasMoveFrom; }
      }

      public global::TestInfo MoveFrom {
        get { return result.MoveFrom; }
        set { SetMoveFrom(value); }
      }

      public Builder SetMoveFrom(global::TestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasMoveFrom = true;
        result.moveFrom_ = value;
        return this;
      }

      public Builder SetMoveFrom(global::TestInfo.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasMoveFrom = true;
        result.moveFrom_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default MoveFrom field by field; for example, {DevID=3,
      /// TestID=9} merged with {TestID=4} gives {DevID=3, TestID=4}. Otherwise value is stored as
      /// given.
      /// </summary>
      public Builder MergeMoveFrom(global::TestInfo value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasMoveFrom &&
            result.moveFrom_ != global::TestInfo.DefaultInstance) {
            result.moveFrom_ = global::TestInfo.CreateBuilder(result.moveFrom_).MergeFrom(value).BuildPartial();
        } else {
          result.moveFrom_ = value;
        }
        result.hasMoveFrom = true;
        return this;
      }

      public Builder ClearMoveFrom() {
        PrepareBuilder();
        result.hasMoveFrom = false;
        // Stores null rather than DefaultInstance; the MoveFrom getter still returns
        // DefaultInstance afterwards.
        result.moveFrom_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
