/*
 * Defines an immutable protobuf message with four optional integer fields, DevType, DevID, UnitID
 * and ChannelID, and an optional bytes field Guid, together with its Builder. Fields carry
 * has-flags, and only flagged fields count towards size, output and merges. Instances come from
 * the builder's setters and Build, or from the ParseFrom overloads, which merge parsed input into
 * a new builder and call BuildParsed. The builder keeps sharing a built message until a setter
 * runs, when PrepareBuilder swaps in a private copy.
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
  /// Message ProtocGetReserveStop82 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocGetReserveStop82 : pb::GeneratedMessage<ProtocGetReserveStop82, ProtocGetReserveStop82.Builder>, ProtoInterface {
    private static readonly ProtocGetReserveStop82 defaultInstance;

    /// <summary>
    /// Must stay in ordinal order because MergeFrom finds names by binary search. A new field needs
    /// its name and its tag inserted at the same index in both arrays.
    /// </summary>
    private static readonly string[] _protocGetReserveStop82FieldNames;

    /// <summary>
    /// Each tag is the field number times eight plus the wire type. The integer fields use type 0,
    /// so DevType, field 1, gives 8; Guid is field 5 with length-delimited type 2, giving 42.
    /// </summary>
    private static readonly uint[] _protocGetReserveStop82FieldTags;

    static ProtocGetReserveStop82() {
      defaultInstance = new ProtocGetReserveStop82().MakeReadOnly();
      _protocGetReserveStop82FieldNames = new string[] { "ChannelID", "DevID", "DevType", "Guid", "UnitID",  };
      _protocGetReserveStop82FieldTags = new uint[] { 32, 16, 8, 42, 24,  };
      // Reading the descriptor property runs the holder's static setup first; the boolean itself
      // is not used.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocGetReserveStop82() { }

    public static ProtocGetReserveStop82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocGetReserveStop82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocGetReserveStop82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetReserveStop82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocGetReserveStop82, ProtocGetReserveStop82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocGetReserveStop82__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

    private bool hasDevType;

    private int devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    public int DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private int devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    public int DevID {
      get { return devID_; }
    }

    public const int UnitIDFieldNumber = 3;

    private bool hasUnitID;

    private int unitID_ = 0;

    public bool HasUnitID {
      get { return hasUnitID; }
    }

    public int UnitID {
      get { return unitID_; }
    }

    public const int ChannelIDFieldNumber = 4;

    private bool hasChannelID;

    private int channelID_ = 0;

    public bool HasChannelID {
      get { return hasChannelID; }
    }

    public int ChannelID {
      get { return channelID_; }
    }

    public const int GuidFieldNumber = 5;

    private bool hasGuid;

    /// <summary>
    /// Starts as the empty ByteString rather than null, so Guid never returns null, even when
    /// unset.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the returned total is not used here.
      CalcSerializedSize();
      string[] field_names = _protocGetReserveStop82FieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[4], UnitID);
      }
      if (hasChannelID) {
        output.WriteInt32(4, field_names[0], ChannelID);
      }
      // Guid goes out as a length prefix followed by its bytes. An empty Guid with its flag set is
      // still written, as tag 42 and length 0.
      if (hasGuid) {
        output.WriteBytes(5, field_names[3], Guid);
      }
      // Preserved unknown fields come last, after the known fields in number order.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// Cache for SerializedSize; it stays -1 until the first computation.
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
    /// Adds up the encoded size of each flagged field plus the unknown fields once, then caches the
    /// total. For example, DevType = 1, ChannelID = 200 and a 16-byte Guid give 2 (tag plus
    /// one-byte varint), 3 (tag plus two-byte varint, since 200 exceeds 127) and 18 (tag, one-byte
    /// length and 16 bytes), for a total of 23.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeInt32Size(2, DevID);
      }
      if (hasUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(3, UnitID);
      }
      if (hasChannelID) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, ChannelID);
      }
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(5, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each overload creates an empty builder, merges the input and returns the message from
    /// BuildParsed. Fields not in the input keep their defaults, and their has-flags stay false.
    /// </summary>
    public static ProtocGetReserveStop82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message bytes and reads only that many, leaving the
    /// stream at the start of the next message.
    /// </summary>
    public static ProtocGetReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocGetReserveStop82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing is frozen here; only the builder's resultIsReadOnly flag keeps built messages from
    /// being changed.
    /// </summary>
    private ProtocGetReserveStop82 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// Shares this message with the new builder, which copies it only when first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocGetReserveStop82 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocGetReserveStop82, ProtocGetReserveStop82.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocGetReserveStop82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set whenever result may be visible outside this builder: the default instance, a
      /// prototype, or a built message. Mutating members copy before writing while it is true.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocGetReserveStop82 result;

      /// <summary>
      /// Makes result private before a write. The old result is merged into a fresh instance after
      /// the flag is cleared, so the nested MergeFrom's own PrepareBuilder call does nothing.
      /// </summary>
      private ProtocGetReserveStop82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocGetReserveStop82 original = result;
          result = new ProtocGetReserveStop82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocGetReserveStop82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Reverts to the shared default instance, dropping all fields and unknown fields at once;
      /// the next setter copies again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is passed on by reference, while a private one is merged into a new
      /// builder. Either way, changes to one builder never reach the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocGetReserveStop82.Descriptor; }
      }

      public override ProtocGetReserveStop82 DefaultInstanceForType {
        get { return ProtocGetReserveStop82.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it shared. A second call with no change in between returns the
      /// same instance.
      /// </summary>
      public override ProtocGetReserveStop82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocGetReserveStop82) {
          return MergeFrom((ProtocGetReserveStop82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies each field flagged in other over this builder's value and leaves fields that other
      /// lacks untouched. The default instance is skipped by a reference check.
      /// </summary>
      public override Builder MergeFrom(ProtocGetReserveStop82 other) {
        if (other == ProtocGetReserveStop82.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasUnitID) {
          UnitID = other.UnitID;
        }
        if (other.HasChannelID) {
          ChannelID = other.ChannelID;
        }
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Loops over tags until the input ends or an end-group tag arrives. Known fields are stored
      /// straight into result; anything else goes to an unknown-field builder, created lazily from
      /// the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Name-based input yields tag 0 plus a name. A found name becomes its tag; for example,
          // "Guid" at index 3 becomes 42. An unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocGetReserveStop82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocGetReserveStop82FieldTags[field_ordinal];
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
              // Tag 0 without a name cannot identify a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends this message early when it is nested as a group, after saving the unknown
              // fields gathered so far.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag lands here and is kept as an unknown field. This includes a known
              // field number with an unexpected wire type, such as field 5 sent as a varint (tag
              // 40).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              result.hasDevType = input.ReadInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasUnitID = input.ReadInt32(ref result.unitID_);
              break;
            }
            case 32: {
              result.hasChannelID = input.ReadInt32(ref result.channelID_);
              break;
            }
            case 42: {
              // ReadBytes stores the length-delimited payload and returns whether it read one,
              // which sets hasGuid. A repeated Guid replaces the earlier value.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        // Commits the collected unknown fields once the input has ended.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly and never trigger a copy.
      /// </summary>
      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      public Builder SetDevType(int value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      public int DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      public Builder SetDevID(int value) {
        PrepareBuilder();
        result.hasDevID = true;
        result.devID_ = value;
        return this;
      }

      public Builder ClearDevID() {
        PrepareBuilder();
        result.hasDevID = false;
        result.devID_ = 0;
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

      public bool HasChannelID {
        get { return result.hasChannelID; }
      }

      public int ChannelID {
        get { return result.ChannelID; }
        set { SetChannelID(value); }
      }

      public Builder SetChannelID(int value) {
        PrepareBuilder();
        result.hasChannelID = true;
        result.channelID_ = value;
        return this;
      }

      public Builder ClearChannelID() {
        PrepareBuilder();
        result.hasChannelID = false;
        result.channelID_ = 0;
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      public Builder SetGuid(pb::ByteString value) {
        // A null Guid throws before any copy is made, so the builder is left unchanged; ClearGuid
        // is the way to unset the field.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets to the empty ByteString and clears the flag, so Guid is no longer sized or written.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
