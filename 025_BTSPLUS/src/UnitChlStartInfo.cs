/*
 * Defines the immutable UnitChlStartInfo message, which carries three required int32 fields,
 * UnitID (1), ChlID (2) and TestID (3), and its copy-on-write Builder. Parsing always goes through
 * a fresh Builder: MergeFrom reads tags, or field names mapped to tags, into the Builder's working
 * message, and BuildParsed returns it. Serializing sizes the message once, caches the size and
 * writes the present fields in number order, then any unknown fields. The Builder shares
 * DefaultInstance, a prototype or its last built message until a setter or merge calls
 * PrepareBuilder. That call replaces the shared message with a private copy.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message UnitChlStartInfo of UnitChlStartInfo.proto. The descriptor embedded in Proto.UnitChlStartInfo is damaged and does not parse, so this class
  /// does not load it when first used (only reflection reaches it). Its fields are the names of the accessor
  /// table there, numbered in that order, with the types its callers use (int32 otherwise, as in UnitChlInfo).
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UnitChlStartInfo : pb::GeneratedMessage<UnitChlStartInfo, UnitChlStartInfo.Builder> {
    /// <summary>
    /// One shared empty instance. Builders start from it and Clear returns to it, and MergeFrom
    /// skips it by reference.
    /// </summary>
    private static readonly UnitChlStartInfo defaultInstance;

    /// <summary>
    /// Must stay in ordinal order ("ChlID", "TestID", "UnitID") for the BinarySearch in MergeFrom
    /// to find names.
    /// </summary>
    private static readonly string[] _unitChlStartInfoFieldNames;

    /// <summary>
    /// Each entry lines up with the name at the same index and is field number times 8 with wire
    /// type 0: ChlID 2→16, TestID 3→24, UnitID 1→8.
    /// </summary>
    private static readonly uint[] _unitChlStartInfoFieldTags;

    static UnitChlStartInfo() {
      defaultInstance = new UnitChlStartInfo().MakeReadOnly();
      _unitChlStartInfoFieldNames = new string[] { "ChlID", "TestID", "UnitID",  };
      _unitChlStartInfoFieldTags = new uint[] { 16, 24, 8,  };
    }

    private UnitChlStartInfo() { }

    public static UnitChlStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitChlStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UnitChlStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.UnitChlStartInfo.internal__static_UnitChlStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UnitChlStartInfo, UnitChlStartInfo.Builder> InternalFieldAccessors {
      get { return global::Proto.UnitChlStartInfo.internal__static_UnitChlStartInfo__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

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

    /// <summary>
    /// The presence flag lets a TestID of 0 that was sent be told apart from one that was never
    /// set.
    /// </summary>
    private bool hasTestID;

    private int testID_ = 0;

    public bool HasTestID {
      get { return hasTestID; }
    }

    public int TestID {
      get { return testID_; }
    }

    /// <summary>
    /// All three fields are required, so an empty or partly filled message reports false.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        if (!hasTestID) return false;
        return true;
      }
    }

    /// <summary>
    /// Fields go out in number order, but the name table is in sorted order, so UnitID, ChlID and
    /// TestID use indexes 2, 0 and 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _unitChlStartInfoFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[2], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      if (hasTestID) {
        output.WriteInt32(3, field_names[1], TestID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Holds the computed byte size, or -1 until CalcSerializedSize first runs.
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
    /// Sums the tag byte plus the varint for each present field. For example, UnitID 1, ChlID 2 and
    /// TestID 200 give 2+2+3 = 7 bytes before unknown fields. Each negative value adds 11 instead.
    /// The result is stored, so WriteTo and SerializedSize work it out only once.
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
        size += pb::CodedOutputStream.ComputeInt32Size(3, TestID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// The ParseFrom overloads differ only in the input form and the extension registry; each
    /// merges into a new Builder and completes with BuildParsed.
    /// </summary>
    public static UnitChlStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChlStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint byte count before the message, so only that many bytes are used from a
    /// stream holding more messages.
    /// </summary>
    public static UnitChlStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static UnitChlStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same object unchanged. Protection against later writes comes from the Builder
    /// marking the message as shared, not from this method.
    /// </summary>
    private UnitChlStartInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(UnitChlStartInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UnitChlStartInfo, UnitChlStartInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// The working message begins as the shared DefaultInstance, marked read-only.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype instead of copying it. The first setter makes the copy, so the
      /// prototype itself is never changed.
      /// </summary>
      internal Builder(UnitChlStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private UnitChlStartInfo result;

      /// <summary>
      /// When result is shared, it is swapped for a new instance and the original values are merged
      /// back in. resultIsReadOnly is set to false first, so the setters that MergeFrom calls do
      /// not copy a second time.
      /// </summary>
      private UnitChlStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitChlStartInfo original = result;
          result = new UnitChlStartInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UnitChlStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at DefaultInstance instead of resetting fields, so a message returned earlier
      /// by BuildPartial keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Two Builders may share a read-only message, but a writable one is copied so that edits to
      /// the clone don't reach this Builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::UnitChlStartInfo.Descriptor; }
      }

      public override UnitChlStartInfo DefaultInstanceForType {
        get { return UnitChlStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// After this call the Builder treats result as shared, so the next change copies it and the
      /// returned message stays as it was.
      /// </summary>
      public override UnitChlStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UnitChlStartInfo) {
          return MergeFrom((UnitChlStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that other has set, through the public setters, and then merges its
      /// unknown fields. Fields that other leaves unset keep their current values here.
      /// </summary>
      public override Builder MergeFrom(UnitChlStartInfo other) {
        if (other == UnitChlStartInfo.DefaultInstance) return this;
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
      /// Loops over tags, storing the three known fields directly in result and every other tag in
      /// an unknown-field builder. That builder is made on first use and committed when the input
      /// runs out or a group ends.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A name-keyed entry arrives with tag 0. Its name is turned into the matching tag, so
          // "TestID" becomes 24; a name not in the table is kept as an unknown field and reading
          // goes on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitChlStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitChlStartInfoFieldTags[field_ordinal];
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
              // Zero is never a valid wire tag, so this case aborts the parse.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // This message was nested inside a group and the group has closed. Pending unknown
              // fields are committed, then control returns to the caller.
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
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
              break;
            }
            case 24: {
              // The presence flag takes the boolean that ReadInt32 returns, and the value goes by
              // reference into testID_.
              result.hasTestID = input.ReadInt32(ref result.testID_);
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

      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      public Builder ClearUnitID() {
        PrepareBuilder();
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

      public int TestID {
        get { return result.TestID; }
        set { SetTestID(value); }
      }

      /// <summary>
      /// Copies a shared message first through PrepareBuilder, then sets the value and its flag
      /// together.
      /// </summary>
      public Builder SetTestID(int value) {
        PrepareBuilder();
        result.hasTestID = true;
        result.testID_ = value;
        return this;
      }

      /// <summary>
      /// Puts TestID back to the unset state: the flag is false and the value is 0, the same as in
      /// DefaultInstance.
      /// </summary>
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

#endregion Designer generated code
