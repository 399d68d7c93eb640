/*
 * An immutable Protocol Buffers message holding three optional integers (UnitID, ChlID, TestID),
 * with a nested Builder that creates and changes it. Parsing runs through a fresh Builder's
 * MergeFrom and then BuildParsed. Writing runs through WriteTo, which emits only the fields whose
 * has-flag is set, in field-number order, and then any unknown fields. The Builder holds one
 * message plus a read-only flag and copies that message before its first change, so the shared
 * default instance and already built messages are never altered.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message StartChlInfo of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class StartChlInfo : pb::GeneratedMessage<StartChlInfo, StartChlInfo.Builder> {
    private static readonly StartChlInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order ("ChlID" &lt; "TestID" &lt; "UnitID") because MergeFrom looks
    /// names up with Array.BinarySearch; this order differs from field-number order.
    /// </summary>
    private static readonly string[] _startChlInfoFieldNames;

    /// <summary>
    /// Index-aligned with the name array, so reordering one array requires reordering the other.
    /// Each tag is the field number shifted left by three with varint wire type 0: UnitID 1 gives
    /// 8, ChlID 2 gives 16, TestID 3 gives 24.
    /// </summary>
    private static readonly uint[] _startChlInfoFieldTags;

    static StartChlInfo() {
      defaultInstance = new StartChlInfo().MakeReadOnly();
      _startChlInfoFieldNames = new string[] { "ChlID", "TestID", "UnitID",  };
      _startChlInfoFieldTags = new uint[] { 16, 24, 8,  };
      // Reading ProtocCmd.Descriptor touches that holder type so its static initialization runs
      // here; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder.
    /// </summary>
    private StartChlInfo() { }

    public static StartChlInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override StartChlInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override StartChlInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_StartChlInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<StartChlInfo, StartChlInfo.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_StartChlInfo__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    /// <summary>
    /// The has-flag is kept apart from the value, so a field explicitly set to 0 is still written,
    /// while an unset field reads as 0 and is skipped.
    /// </summary>
    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int ChlIDFieldNumber = 2;

    private bool hasChlID;

    private int chlID_ = 0;

    public bool HasChlID {
      get { return hasChlID; }
    }

    public int ChlID {
      get { return chlID_; }
    }

    public const int TestIDFieldNumber = 3;

    private bool hasTestID;

    private uint testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestID {
      get { return testID_; }
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so a message with none of its fields set still counts as complete
        // and building never fails for missing fields.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _startChlInfoFieldNames;
      if (hasUnitID) {
        // Index 2 is "UnitID" because the name array is sorted by name, not by field number.
        output.WriteInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      if (hasTestID) {
        output.WriteUInt32(3, field_names[1], TestID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. The cache is never reset, which
    /// holds only while a message's fields stay fixed once it leaves its Builder.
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
    /// Worked example: with UnitID=5, ChlID=2 and TestID unset, each set field costs one tag byte
    /// plus one varint byte, giving 4 bytes plus the unknown fields. A negative int32 is
    /// sign-extended and takes 10 value bytes, so it costs 11.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, UnitID);
      }
      if (hasChlID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, ChlID);
      }
      if (hasTestID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static StartChlInfo ParseFrom(pb::ByteString data) {
      // Each overload merges into a new empty Builder and returns its read-only result; malformed
      // input surfaces as an exception from the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static StartChlInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can be
    /// read one after another from the same stream.
    /// </summary>
    public static StartChlInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static StartChlInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance because there are no inner collections to freeze; read-only state
    /// lives only in the Builder's flag.
    /// </summary>
    private StartChlInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change triggers a copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(StartChlInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<StartChlInfo, StartChlInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Starts on the shared default instance marked read-only, so no allocation happens until a
        // field is set or merged.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(StartChlInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private StartChlInfo result;

      /// <summary>
      /// Copy-on-write: when the held message is read-only, a new message replaces it and receives
      /// the old fields through MergeFrom. That nested call re-enters here but returns at once
      /// because the flag is already cleared. Every mutating path calls this first.
      /// </summary>
      private StartChlInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          StartChlInfo original = result;
          result = new StartChlInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override StartChlInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops back to the shared default instance rather than clearing fields, so earlier built
        // messages are unaffected.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A read-only message can be shared by both builders; a message still being edited is
        // copied, so later edits in one builder do not reach the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.StartChlInfo.Descriptor; }
      }

      public override StartChlInfo DefaultInstanceForType {
        get { return StartChlInfo.DefaultInstance; }
      }

      public override StartChlInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // Marking the message read-only means any later setter on this Builder copies first
        // instead of changing the returned message. Repeated calls with no change between them
        // return the same instance.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is StartChlInfo) {
          return MergeFrom((StartChlInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(StartChlInfo other) {
        // Compared by reference; merging the default instance changes nothing.
        if (other == StartChlInfo.DefaultInstance) return this;
        // Only fields set in the other message overwrite. For example, a builder holding UnitID=1
        // and ChlID=2 merged with a message setting only ChlID=7 ends with UnitID=1 and ChlID=7.
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        if (other.HasTestID) {
          TestID = other.TestID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message. A repeated field
      /// number simply overwrites, so the last value wins. Fields are written straight into the
      /// held message, which is valid only because PrepareBuilder ran first.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-keyed input reports tag 0 with a field name; a known name is mapped to its
          // numeric tag, and an unknown one is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_startChlInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _startChlInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Created lazily and seeded from the current unknown fields, so unknown fields
                // from earlier merges are kept rather than replaced.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // Reached only for tag 0 without a field name, since named tag-0 entries were mapped
              // or skipped above.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside an enclosing
              // message; the unknown fields gathered so far are stored before returning.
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
              // The read method's result becomes the has-flag, so the field counts as set only
              // when a value was read.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 24: {
              result.hasTestID = input.ReadUInt32(ref result.testID_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasUnitID {
        get { return result.hasUnitID; }
      }

      public int UnitID {
        get { return result.UnitID; }
        set { SetUnitID(value); }
      }

      /// <summary>
      /// Each setter calls PrepareBuilder before touching the held message, so a message already
      /// returned by BuildPartial is never changed.
      /// </summary>
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
        // Resetting both flag and value makes the field read as 0 and be left out when written.
        result.hasUnitID = false;
        result.unitID_ = 0;
        return this;
      }

      public bool HasChlID {
        get { return result.hasChlID; }
      }

      public int ChlID {
        get { return result.ChlID; }
        set { SetChlID(value); }
      }

      public Builder SetChlID(int value) {
        PrepareBuilder();
        result.hasChlID = true;
        result.chlID_ = value;
        return this;
      }

      public Builder ClearChlID() {
        PrepareBuilder();
        result.hasChlID = false;
        result.chlID_ = 0;
        return this;
      }

      public bool HasTestID {
        get { return result.hasTestID; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestID(uint value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      public Builder ClearTestID() {
        PrepareBuilder();
        result.hasTestID = false;
        result.testID_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
