/*
 * Defines an immutable protocol buffers message with five unsigned integer fields (LimitType,
 * LimitMode, DBCGlobalID, MsgUnit, IsAbs) and two string fields (SignalName, SignalUnit), each
 * paired with a presence flag, plus the mutable Builder that produces it. Parsing runs through the
 * static ParseFrom overloads, which feed bytes, streams or coded input into a new Builder's
 * MergeFrom and finish with BuildParsed. WriteTo emits only flagged fields in field-number order,
 * then any unknown fields kept from parsing. The Builder shares the default or source instance
 * until its first change and copies it then, so later Builder changes never reach an already built
 * message.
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
  /// Message TProtoBmsChgDchgSignalLimit of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoBmsChgDchgSignalLimit : pb::GeneratedMessage<TProtoBmsChgDchgSignalLimit, TProtoBmsChgDchgSignalLimit.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every presence flag false. New builders start from it, and
    /// MergeFrom skips it by reference comparison, so nothing may ever write into it.
    /// </summary>
    private static readonly TProtoBmsChgDchgSignalLimit defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order rather than field-number order, because MergeFrom
    /// binary-searches this array; a name placed out of order would make its lookup miss.
    /// </summary>
    private static readonly string[] _tProtoBmsChgDchgSignalLimitFieldNames;

    /// <summary>
    /// Wire tags in the same order as the name array, so entry i is the tag for name i. Each is
    /// field number shifted left three bits, ORed with the wire type: DBCGlobalID (field 3, varint)
    /// gives 24 and SignalName (field 6, length-delimited) gives 50.
    /// </summary>
    private static readonly uint[] _tProtoBmsChgDchgSignalLimitFieldTags;

    static TProtoBmsChgDchgSignalLimit() {
      defaultInstance = new TProtoBmsChgDchgSignalLimit().MakeReadOnly();
      _tProtoBmsChgDchgSignalLimitFieldNames = new string[] { "DBCGlobalID", "IsAbs", "LimitMode", "LimitType", "MsgUnit", "SignalName", "SignalUnit",  };
      _tProtoBmsChgDchgSignalLimitFieldTags = new uint[] { 24, 40, 16, 8, 32, 50, 58,  };
      // Touches the StepInfo descriptor only to force that class's static initialization, so the
      // descriptor and accessor table exist before this type uses them; the comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from Builder.PrepareBuilder.
    /// </summary>
    private TProtoBmsChgDchgSignalLimit() { }

    public static TProtoBmsChgDchgSignalLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoBmsChgDchgSignalLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoBmsChgDchgSignalLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoBmsChgDchgSignalLimit, TProtoBmsChgDchgSignalLimit.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoBmsChgDchgSignalLimit__FieldAccessorTable; }
    }

    public const int LimitTypeFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: an explicit 0 with this flag set is still written
    /// and still merged, while an unset field is skipped even though its getter also returns 0.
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

    public const int LimitModeFieldNumber = 2;

    private bool hasLimitMode;

    private uint limitMode_ = 0;

    public bool HasLimitMode {
      get { return hasLimitMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint LimitMode {
      get { return limitMode_; }
    }

    public const int DBCGlobalIDFieldNumber = 3;

    private bool hasDBCGlobalID;

    private uint dBCGlobalID_ = 0;

    public bool HasDBCGlobalID {
      get { return hasDBCGlobalID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DBCGlobalID {
      get { return dBCGlobalID_; }
    }

    public const int MsgUnitFieldNumber = 4;

    private bool hasMsgUnit;

    private uint msgUnit_ = 0;

    public bool HasMsgUnit {
      get { return hasMsgUnit; }
    }

    [global::System.CLSCompliant(false)]
    public uint MsgUnit {
      get { return msgUnit_; }
    }

    public const int IsAbsFieldNumber = 5;

    private bool hasIsAbs;

    private uint isAbs_ = 0;

    public bool HasIsAbs {
      get { return hasIsAbs; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsAbs {
      get { return isAbs_; }
    }

    public const int SignalNameFieldNumber = 6;

    private bool hasSignalName;

    /// <summary>
    /// Starts as an empty string rather than null, so the getter never returns null for an unset
    /// field; the Builder setter rejects null.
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
    /// There are no required fields, so this message always counts as complete and building never
    /// fails for missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The second argument is the field's name taken from the sorted table, which is why indexes
    /// look shuffled: LimitType (field 1) sits at index 3 and IsAbs (field 5) at index 1.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes go out; the returned value is not needed
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoBmsChgDchgSignalLimitFieldNames;
      if (hasLimitType) {
        output.WriteUInt32(1, field_names[3], LimitType);
      }
      if (hasLimitMode) {
        output.WriteUInt32(2, field_names[2], LimitMode);
      }
      if (hasDBCGlobalID) {
        output.WriteUInt32(3, field_names[0], DBCGlobalID);
      }
      if (hasMsgUnit) {
        output.WriteUInt32(4, field_names[4], MsgUnit);
      }
      if (hasIsAbs) {
        output.WriteUInt32(5, field_names[1], IsAbs);
      }
      if (hasSignalName) {
        output.WriteString(6, field_names[5], SignalName);
      }
      if (hasSignalUnit) {
        output.WriteString(7, field_names[6], SignalUnit);
      }
      // Unknown fields kept from parsing are written last, so data this schema doesn't know
      // survives a read and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is the cached byte count.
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
    /// Adds tag plus payload size for each flagged field, then the unknown fields, and caches the
    /// total. Example: only LimitType = 300 set gives one tag byte plus a two-byte varint, 3 bytes;
    /// adding SignalName "ab" adds a tag byte, a length byte and two UTF-8 bytes, 7 bytes in total.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLimitType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LimitType);
      }
      if (hasLimitMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, LimitMode);
      }
      if (hasDBCGlobalID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, DBCGlobalID);
      }
      if (hasMsgUnit) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, MsgUnit);
      }
      if (hasIsAbs) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, IsAbs);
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
    /// Every ParseFrom overload follows the same path: a new Builder merges the input and
    /// BuildParsed returns the finished message.
    /// </summary>
    public static TProtoBmsChgDchgSignalLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// be stored one after another in a single stream.
    /// </summary>
    public static TProtoBmsChgDchgSignalLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoBmsChgDchgSignalLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance without change; whether it may still be written is tracked by the
    /// Builder's resultIsReadOnly flag, not by the message.
    /// </summary>
    private TProtoBmsChgDchgSignalLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, so calling ToBuilder and only
    /// reading costs no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoBmsChgDchgSignalLimit prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoBmsChgDchgSignalLimit, TProtoBmsChgDchgSignalLimit.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins by sharing the default instance; the flag makes the first change copy it instead of
      /// writing into it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoBmsChgDchgSignalLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared (the default, a prototype or an already built message) and
      /// must not be written; PrepareBuilder clears it by copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoBmsChgDchgSignalLimit result;

      /// <summary>
      /// Copy on write: a shared result is replaced by a fresh instance into which the old values
      /// are merged. The flag has to be cleared before MergeFrom(original), because that MergeFrom
      /// calls PrepareBuilder again and would otherwise recurse without end. When original is the
      /// default instance, MergeFrom returns at once and the fresh copy stays empty.
      /// </summary>
      private TProtoBmsChgDchgSignalLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoBmsChgDchgSignalLimit original = result;
          result = new TProtoBmsChgDchgSignalLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code that needs the message under construction gets it through here, which
      /// forces the copy first.
      /// </summary>
      protected override TProtoBmsChgDchgSignalLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops every value, unknown fields included, by pointing back at the shared default;
      /// nothing is allocated until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can safely be shared by the clone as well; a private one is copied so the
      /// two builders never write the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoBmsChgDchgSignalLimit.Descriptor; }
      }

      public override TProtoBmsChgDchgSignalLimit DefaultInstanceForType {
        get { return TProtoBmsChgDchgSignalLimit.DefaultInstance; }
      }

      /// <summary>
      /// Hands out result and marks it shared, so a later setter on this builder copies first and
      /// the returned message keeps its values. Calling it again with no change in between returns
      /// the same instance.
      /// </summary>
      public override TProtoBmsChgDchgSignalLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type take the typed path below; any other message goes to the base class
      /// merge, which works through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoBmsChgDchgSignalLimit) {
          return MergeFrom((TProtoBmsChgDchgSignalLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoBmsChgDchgSignalLimit other) {
        // Merging the empty default changes nothing, so returning early also avoids the copy
        // PrepareBuilder would make.
        if (other == TProtoBmsChgDchgSignalLimit.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields flagged in other overwrite values here; unflagged ones leave this builder's
        // value as it is, so merging {LimitMode = 2} into {LimitType = 1} yields both fields set.
        if (other.HasLimitType) {
          LimitType = other.LimitType;
        }
        if (other.HasLimitMode) {
          LimitMode = other.LimitMode;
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
        if (other.HasSignalName) {
          SignalName = other.SignalName;
        }
        if (other.HasSignalUnit) {
          SignalUnit = other.SignalUnit;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops until ReadTag reports the end of input, storing each known field and collecting the
      /// rest into a lazily created unknown-field builder. A field that appears twice keeps the
      /// last value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Has to come before the loop, since the cases below write result's fields directly and
        // result must be this builder's own copy.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 together with a name comes from input that identifies fields by name; the name
          // is looked up in the sorted table and swapped for its binary tag (for example "IsAbs"
          // becomes 40), so it reaches the same case as binary input.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoBmsChgDchgSignalLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoBmsChgDchgSignalLimitFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Names missing from the table are kept as unknown fields and the loop goes on to
              // the next tag.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            case 0: {
              // A zero tag with no name is invalid and aborts parsing; values merged before it
              // stay in the builder.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another;
              // unknown fields gathered so far are saved here because the save after the loop is
              // skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept, not dropped, including a known field number arriving with
              // another wire type: field 1 sent length-delimited has tag 10, not 8, and lands
              // here.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 stores straight into the result's field and returns whether a value was
              // read, which becomes the presence flag.
              result.hasLimitType = input.ReadUInt32(ref result.limitType_);
              break;
            }
            case 16: {
              result.hasLimitMode = input.ReadUInt32(ref result.limitMode_);
              break;
            }
            case 24: {
              result.hasDBCGlobalID = input.ReadUInt32(ref result.dBCGlobalID_);
              break;
            }
            case 32: {
              result.hasMsgUnit = input.ReadUInt32(ref result.msgUnit_);
              break;
            }
            case 40: {
              result.hasIsAbs = input.ReadUInt32(ref result.isAbs_);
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

        // Unknown fields are committed only if any were met, so the existing set stays untouched
        // otherwise.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without PrepareBuilder, so inspecting values never triggers a
      /// copy.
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
        // Every setter and clearer calls PrepareBuilder before writing, so a shared instance is
        // never modified; each returns the builder for chaining.
        PrepareBuilder();
        result.hasLimitType = true;
        result.limitType_ = value;
        return this;
      }

      /// <summary>
      /// Resets the value to 0 as well as the flag, so the getter reads the default again
      /// afterwards.
      /// </summary>
      public Builder ClearLimitType() {
        PrepareBuilder();
        result.hasLimitType = false;
        result.limitType_ = 0;
        return this;
      }

      public bool HasLimitMode {
        get { return result.hasLimitMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint LimitMode {
        get { return result.LimitMode; }
        set { SetLimitMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLimitMode(uint value) {
        PrepareBuilder();
        result.hasLimitMode = true;
        result.limitMode_ = value;
        return this;
      }

      public Builder ClearLimitMode() {
        PrepareBuilder();
        result.hasLimitMode = false;
        result.limitMode_ = 0;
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

      public bool HasSignalName {
        get { return result.hasSignalName; }
      }

      public string SignalName {
        get { return result.SignalName; }
        set { SetSignalName(value); }
      }

      public Builder SetSignalName(string value) {
        // Null is rejected before PrepareBuilder, so a failing call neither copies nor changes
        // anything.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSignalName = true;
        result.signalName_ = value;
        return this;
      }

      /// <summary>
      /// Restores the empty-string default, so SignalName never reads as null after clearing.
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
