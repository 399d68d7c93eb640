/*
 * Defines an immutable protocol buffers message with five unsigned integer fields (LimitType,
 * DBCGlobalID, MsgUnit, IsAbs, Comparison) and two string fields (SignalName, SignalUnit), each
 * with its own presence flag, and the Builder that produces it. Input reaches the message only
 * through a Builder: ParseFrom and ParseDelimitedFrom merge into a new one and call BuildParsed.
 * WriteTo and CalcSerializedSize walk the same flagged fields in field-number order and add any
 * unknown fields kept from parsing. The Builder works copy on write, sharing the default or source
 * instance until it is first changed.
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
  /// Message TProtoBmsLimit of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBmsLimit : pb::GeneratedMessage<TProtoBmsLimit, TProtoBmsLimit.Builder>, ProtoInterface {
    /// <summary>
    /// Single empty instance shared by every new Builder and by Clear; MergeFrom recognizes it by
    /// reference, so it must stay unmodified.
    /// </summary>
    private static readonly TProtoBmsLimit defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order for the binary search in MergeFrom, so Comparison comes first
    /// although its field number is 5.
    /// </summary>
    private static readonly string[] _tProtoBmsLimitFieldNames;

    /// <summary>
    /// Parallel to the name array; each tag is field number times eight plus wire type, so
    /// DBCGlobalID (field 2, varint) maps to 16 and SignalUnit (field 7, length-delimited) maps to
    /// 58.
    /// </summary>
    private static readonly uint[] _tProtoBmsLimitFieldTags;

    static TProtoBmsLimit() {
      defaultInstance = new TProtoBmsLimit().MakeReadOnly();
      _tProtoBmsLimitFieldNames = new string[] { "Comparison", "DBCGlobalID", "IsAbs", "LimitType", "MsgUnit", "SignalName", "SignalUnit",  };
      _tProtoBmsLimitFieldTags = new uint[] { 40, 16, 32, 8, 24, 50, 58,  };
      // Only forces StepInfo's static setup to run, so the descriptor and accessor table used
      // below are ready; the result of the comparison is unused.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private: instances are made only for the default and inside Builder.PrepareBuilder.
    /// </summary>
    private TProtoBmsLimit() { }

    public static TProtoBmsLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBmsLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBmsLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBmsLimit, TProtoBmsLimit.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsLimit__FieldAccessorTable; }
    }

    public const int LimitTypeFieldNumber = 1;

    /// <summary>
    /// Set only when a value was given or read; a field holding 0 with this flag set is still
    /// written out, while an unflagged one is left out.
    /// </summary>
    private bool hasLimitType;

    private uint limitType_ = 0;

    public bool HasLimitType {
      get { return hasLimitType; }
    }

    [global::System.CLSCompliant(false)]
    public uint LimitType {
      get { return limitType_; }
    }

    public const int DBCGlobalIDFieldNumber = 2;

    private bool hasDBCGlobalID;

    private uint dBCGlobalID_ = 0;

    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MsgUnitFieldNumber = 3;

    private bool hasMsgUnit;

    private uint msgUnit_ = 0;

    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int IsAbsFieldNumber = 4;

    private bool hasIsAbs;

    private uint isAbs_ = 0;

    public bool HasIsAbs {
      get { return hasIsAbs; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsAbs {
      get { return isAbs_; }
    }

    public const int ComparisonFieldNumber = 5;

    private bool hasComparison;

    private uint comparison_ = 0;

    public bool HasComparison {
      get { return hasComparison; }
    }

    [global::System.CLSCompliant(false)]
    public uint Comparison {
      get { return comparison_; }
    }

    public const int SignalNameFieldNumber = 6;

    private bool hasSignalName;

    /// <summary>
    /// Empty string, not null, for an unset field, so SignalName is always safe to read.
    /// </summary>
    private string signalName_ = "";

    public bool HasSignalName {
      get { return hasSignalName; }
    }

    public string SignalName {
      get { return signalName_; }
    }

    public const int SignalUnitFieldNumber = 7;

    private bool hasSignalUnit;

    private string signalUnit_ = "";

    public bool HasSignalUnit {
      get { return hasSignalUnit; }
    }

    public string SignalUnit {
      get { return signalUnit_; }
    }

    /// <summary>
    /// No field is required, so this is constant and building a message never fails on missing
    /// values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields go out in number order, but each name comes from the sorted table, so Comparison
    /// (field 5) uses index 0 and DBCGlobalID (field 2) uses index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the total size before writing starts; the value itself is not used here.
      CalcSerializedSize();
      string[] field_names = _tProtoBmsLimitFieldNames;
      if (hasLimitType) {
        output.WriteUInt32(1, field_names[3], LimitType);
      }
      if (hasDBCGlobalID) {
        output.WriteUInt32(2, field_names[1], DBCGlobalID);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(3, field_names[4], MsgUnit);
      }
      if (hasIsAbs) {
        output.WriteUInt32(4, field_names[2], IsAbs);
      }
      if (hasComparison) {
        output.WriteUInt32(5, field_names[0], Comparison);
      }
      if (hasSignalName) {
        output.WriteString(6, field_names[5], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(7, field_names[6], SignalUnit);
      }
      // Unknown fields come last, keeping data this schema doesn't recognize across a parse and
      // write.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache for SerializedSize; -1 marks it as not yet computed.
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
    /// Returns the cached size when present; otherwise sums each flagged field's tag and payload
    /// plus the unknown fields. Example: Comparison = 1 takes a tag byte and a one-byte varint, 2
    /// bytes; SignalUnit "mV" takes tag, length and two UTF-8 bytes, 4 more, giving 6.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLimitType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LimitType);
      }
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DBCGlobalID);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, MsgUnit);
      }
      if (hasIsAbs) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, IsAbs);
      }
      if (hasComparison) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Comparison);
      }
      if (hasSignalName) {
        size += pb::CodedOutputStream.ComputeStringSize(6, SignalName);
      }
      if (hasSignalUnit) {
        size += pb::CodedOutputStream.ComputeStringSize(7, SignalUnit);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads share one shape: merge the input into a new Builder, then
    /// BuildParsed hands back the message.
    /// </summary>
    public static TProtoBmsLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message bytes and reads no further than that length, so
    /// messages can be framed back to back in one stream.
    /// </summary>
    public static TProtoBmsLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBmsLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Gives back the same instance; the only read-only marking is the Builder's resultIsReadOnly
    /// flag.
    /// </summary>
    private TProtoBmsLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder keeps pointing at this message until a change is made, so no copy happens if it
    /// is only read.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBmsLimit prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBmsLimit, TProtoBmsLimit.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Shares the default instance at first; resultIsReadOnly makes sure it is copied before
      /// anything is written.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoBmsLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Marks result as shared and unwritable; cleared only by PrepareBuilder after it has made a
      /// private copy.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoBmsLimit result;

      /// <summary>
      /// Before the first write, swaps a shared result for a new instance and copies the old values
      /// into it. resultIsReadOnly is set to false before MergeFrom(original), since that call
      /// enters PrepareBuilder again and would otherwise keep copying forever.
      /// </summary>
      private TProtoBmsLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBmsLimit original = result;
          result = new TProtoBmsLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoBmsLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default, dropping every field and unknown field without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// While result is shared the clone can share it too; once it is private, the clone gets its
      /// own copy so neither builder writes into the other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBmsLimit.Descriptor; }
      }

      public override TProtoBmsLimit DefaultInstanceForType {
        get { return TProtoBmsLimit.DefaultInstance; }
      }

      /// <summary>
      /// After this returns, the builder treats result as shared, so the next change copies it and
      /// the built message keeps its values; a second call with no changes returns the same
      /// instance.
      /// </summary>
      public override TProtoBmsLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// A TProtoBmsLimit uses the typed merge below; other message types fall back to the base
      /// class merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBmsLimit) {
          return MergeFrom((TProtoBmsLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoBmsLimit other) {
        // The shared default has no flagged fields or unknown fields, so merging it is skipped
        // before any copy is made.
        if (other == TProtoBmsLimit.DefaultInstance) return this;
        PrepareBuilder();
        // Copies only the fields flagged in other, overwriting values here; merging {Comparison =
        // 3} into {IsAbs = 1} leaves both set.
        if (other.HasLimitType) {
          LimitType = other.LimitType;
        }
        if (other.HasDBCGlobalID) {
          DBCGlobalID = other.DBCGlobalID;
        }
        if (other.HasMsgUnit) {
          MsgUnit = other.MsgUnit;
        }
        if (other.HasIsAbs) {
          IsAbs = other.IsAbs;
        }
        if (other.HasComparison) {
          Comparison = other.Comparison;
        }
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        // Unknown fields from other are added to those this builder already holds.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input is exhausted, sending known tags into result's fields and
      /// everything else to a lazily created unknown-field builder; if a field repeats, the last
      /// value read is the one kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Makes result private before the loop, because the cases write its fields directly.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name means fields are identified by name; binary search maps
          // the name to its tag, e.g. "DBCGlobalID" is found at index 1 and becomes 16, then the
          // switch handles it like binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBmsLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBmsLimitFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // An unrecognized name is stored as an unknown field and parsing continues with the
              // next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name cannot start a valid field, so parsing stops with an
            // exception; fields already read remain in the builder.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message early when it is read as a group; the unknown fields collected
              // so far are committed here because the code after the loop is not reached.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Tags that match no case are preserved, which also covers a known field number with
              // an unexpected wire type, such as field 5 arriving length-delimited as tag 42.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 fills the field by reference and returns true when it read a value,
              // which becomes the presence flag.
              result.hasLimitType = input.ReadUInt32(ref result.limitType_);
              break;
            }
            case 16: {
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 24: {
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 32: {
              result.hasIsAbs = input.ReadUInt32(ref result.isAbs_);
              break;
            }
            case 40: {
              result.hasComparison = input.ReadUInt32(ref result.comparison_);
              break;
            }
            case 50: {
              result.hasSignalName = input.ReadString(ref result.signalName_);
              break;
            }
            case 58: {
              result.hasSignalUnit = input.ReadString(ref result.signalUnit_);
              break;
            }
          }
        }

        // Unknown fields are replaced only if at least one was collected during this call.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result directly, without PrepareBuilder, so looking at a value never causes a copy.
      /// </summary>
      public bool HasLimitType {
        get { return result.hasLimitType; }
      }

      [global::System.CLSCompliant(false)]
      public uint LimitType {
        get { return result.LimitType; }
        set { SetLimitType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLimitType(uint value) {
        // PrepareBuilder runs before every write so a shared message is never changed; the Builder
        // is returned for chaining.
        PrepareBuilder();
        result.hasLimitType = true;
        result.limitType_ = value;
        return this;
      }

      /// <summary>
      /// Clears the value back to 0 along with the flag, so an unset field reads the same as a
      /// fresh one.
      /// </summary>
      public Builder ClearLimitType() {
        PrepareBuilder();
        result.hasLimitType = false;
        result.limitType_ = 0;
        return this;
      }

      public bool HasDBCGlobalID {
        get { return result.hasDBCGlobalID; }
      }

      [global::System.CLSCompliant(false)]
      public uint DBCGlobalID {
        get { return result.DBCGlobalID; }
        set { SetDBCGlobalID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDBCGlobalID(uint value) {
        PrepareBuilder();
        result.hasDBCGlobalID = true;
        result.dBCGlobalID_ = value;
        return this;
      }

      public Builder ClearDBCGlobalID() {
        PrepareBuilder();
        result.hasDBCGlobalID = false;
        result.dBCGlobalID_ = 0;
        return this;
      }

      public bool HasMsgUnit {
        get { return result.hasMsgUnit; }
      }

      [global::System.CLSCompliant(false)]
      public uint MsgUnit {
        get { return result.MsgUnit; }
        set { SetMsgUnit(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetMsgUnit(uint value) {
        PrepareBuilder();
        result.hasMsgUnit = true;
        result.msgUnit_ = value;
        return this;
      }

      public Builder ClearMsgUnit() {
        PrepareBuilder();
        result.hasMsgUnit = false;
        result.msgUnit_ = 0;
        return this;
      }

      public bool HasIsAbs {
        get { return result.hasIsAbs; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsAbs {
        get { return result.IsAbs; }
        set { SetIsAbs(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsAbs(uint value) {
        PrepareBuilder();
        result.hasIsAbs = true;
        result.isAbs_ = value;
        return this;
      }

      public Builder ClearIsAbs() {
        PrepareBuilder();
        result.hasIsAbs = false;
        result.isAbs_ = 0;
        return this;
      }

      public bool HasComparison {
        get { return result.hasComparison; }
      }

      [global::System.CLSCompliant(false)]
      public uint Comparison {
        get { return result.Comparison; }
        set { SetComparison(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetComparison(uint value) {
        PrepareBuilder();
        result.hasComparison = true;
        result.comparison_ = value;
        return this;
      }

      public Builder ClearComparison() {
        PrepareBuilder();
        result.hasComparison = false;
        result.comparison_ = 0;
        return this;
      }

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }

      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }

      public Builder SetSignalName(string value) {
        // Checked before PrepareBuilder, so passing null leaves the builder untouched and makes no
        // copy.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty-string default, keeping SignalName non-null after clearing.
      /// </summary>
      public Builder ClearSignalName() {
        PrepareBuilder();
        result.hasSignalName = false;
        result.signalName_ = "";
        return this;
      }

      public bool HasSignalUnit {
        get { return result.hasSignalUnit; }
      }

      public string SignalUnit {
        get { return result.SignalUnit; }
        set { SetSignalUnit(value); }
      }

      public Builder SetSignalUnit(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalUnit = true;
        result.signalUnit_ = value;
        return this;
      }

      public Builder ClearSignalUnit() {
        PrepareBuilder();
        result.hasSignalUnit = false;
        result.signalUnit_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
