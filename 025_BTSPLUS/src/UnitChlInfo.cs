/*
 * Defines the immutable UnitChlInfo message, which carries two required int32 fields, UnitID
 * (field 1) and ChlID (field 2), and its mutable Builder. Data enters through the ParseFrom and
 * ParseDelimitedFrom methods, which fill a fresh Builder with MergeFrom and finish with
 * BuildParsed. Data leaves through WriteTo, which sizes the message first and then writes each
 * present field in field-number order, followed by any unknown fields kept from parsing. The
 * Builder shares its message with others until the first write, when PrepareBuilder copies it.
 * After a build, the Builder treats that message as read-only again.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
  #region Messages
  /// <summary>
  /// Message UnitChlInfo of UnitChlInfo.proto (Proto.UnitChlInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class UnitChlInfo : pb::GeneratedMessage<UnitChlInfo, UnitChlInfo.Builder> {
    /// <summary>
    /// A single empty message shared by every new Builder and by Clear. MergeFrom checks for this
    /// exact reference and returns at once, since there is nothing to copy from it.
    /// </summary>
    private static readonly UnitChlInfo defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order ("ChlID" before "UnitID") because MergeFrom looks names up with
    /// Array.BinarySearch, and an unsorted table would miss entries.
    /// </summary>
    private static readonly string[] _unitChlInfoFieldNames;

    /// <summary>
    /// Parallel to the name table: each tag is the field number shifted left by three with wire
    /// type 0, so ChlID (field 2) gives 16 and UnitID (field 1) gives 8.
    /// </summary>
    private static readonly uint[] _unitChlInfoFieldTags;

    static UnitChlInfo() {
      defaultInstance = new UnitChlInfo().MakeReadOnly();
      _unitChlInfoFieldNames = new string[] { "ChlID", "UnitID",  };
      _unitChlInfoFieldTags = new uint[] { 16, 8,  };
      // Reading Descriptor runs the static setup of Proto.UnitChlInfo now; the comparison result
      // itself is thrown away.
      object.ReferenceEquals(global::Proto.UnitChlInfo.Descriptor, null);
    }

    private UnitChlInfo() { }

    public static UnitChlInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override UnitChlInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override UnitChlInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::Proto.UnitChlInfo.internal__static_UnitChlInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<UnitChlInfo, UnitChlInfo.Builder> InternalFieldAccessors {
      get { return global::Proto.UnitChlInfo.internal__static_UnitChlInfo__FieldAccessorTable; }
    }

    public const int UnitIDFieldNumber = 1;

    /// <summary>
    /// Keeps "never set" apart from an explicit 0, which unitID_ alone cannot show.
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

    /// <summary>
    /// Both fields are required, so a message missing either one, including DefaultInstance,
    /// reports false here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasUnitID) return false;
        if (!hasChlID) return false;
        return true;
      }
    }

    /// <summary>
    /// Calling CalcSerializedSize first fills the size cache before any bytes go out. The name
    /// table is sorted, not in field order, so UnitID is field_names[1] and ChlID is
    /// field_names[0].
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _unitChlInfoFieldNames;
      if (hasUnitID) {
        output.WriteInt32(1, field_names[1], UnitID);
      }
      if (hasChlID) {
        output.WriteInt32(2, field_names[0], ChlID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; any real size is 0 or more, so the sentinel never collides with
    /// one.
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
    /// Each present field costs one tag byte plus its varint. For example, UnitID 5 takes 1+1 = 2
    /// bytes and ChlID 300 takes 1+2 = 3, giving 5 plus unknown fields. A negative int32 costs 1+10
    /// = 11 bytes. The total is cached, so later calls skip the work.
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
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload builds from a fresh Builder and ends in BuildParsed, so the parsed
    /// message never shares state with an earlier one.
    /// </summary>
    public static UnitChlInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static UnitChlInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as one message, so several
    /// messages can sit back to back on one stream.
    /// </summary>
    public static UnitChlInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static UnitChlInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Changes nothing and returns the same instance. Read-only status is tracked only by the
    /// Builder's resultIsReadOnly flag.
    /// </summary>
    private UnitChlInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(UnitChlInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<UnitChlInfo, UnitChlInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance and marked read-only, so no copy is made until the
      /// first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(UnitChlInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private UnitChlInfo result;

      /// <summary>
      /// Copy-on-write: when result is shared, a private message replaces it and the old values are
      /// merged in. The flag is cleared before MergeFrom(original) runs, so the nested
      /// PrepareBuilder call returns at once instead of copying again.
      /// </summary>
      private UnitChlInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          UnitChlInfo original = result;
          result = new UnitChlInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override UnitChlInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working message without touching it, which matters because it may already have
      /// been handed out by BuildPartial.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again cheaply. A private one must be copied through
      /// MergeFrom, or the two Builders would edit the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::UnitChlInfo.Descriptor; }
      }

      public override UnitChlInfo DefaultInstanceForType {
        get { return UnitChlInfo.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared and returns it. A later setter then copies it through
      /// PrepareBuilder, so the returned message is not changed afterwards.
      /// </summary>
      public override UnitChlInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is UnitChlInfo) {
          return MergeFrom((UnitChlInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this Builder's values; unset ones leave them as they
      /// are. Unknown fields are merged as well.
      /// </summary>
      public override Builder MergeFrom(UnitChlInfo other) {
        if (other == UnitChlInfo.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChlID) {
          ChlID = other.ChlID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Unknown fields are gathered
      /// in a builder that is created only when the first unknown field is met and committed once
      /// at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input keyed by name rather than number reports tag 0 with a field name. A known name
          // is mapped to its numeric tag, for example "UnitID" at ordinal 1 to tag 8. An unknown
          // name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_unitChlInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _unitChlInfoFieldTags[field_ordinal];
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
              // A real tag of 0 is not valid on the wire, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message inside an enclosing group. Unknown fields are
              // committed before returning, or they would be lost.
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
              // ReadInt32 writes straight into the message's field and returns whether a value was
              // read, which becomes the presence flag.
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 16: {
              result.hasChlID = input.ReadInt32(ref result.chlID_);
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
      /// PrepareBuilder must run before the write so that a shared message such as DefaultInstance
      /// is never changed.
      /// </summary>
      public Builder SetUnitID(int value) {
        PrepareBuilder();
        result.hasUnitID = true;
        result.unitID_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value to 0, so a cleared field matches one that was never
      /// set.
      /// </summary>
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
    }
    #endregion
  }

  #endregion

#endregion Designer generated code
