/*
 * Holds a record of five unsigned integer fields and two string fields as an immutable
 * protocol-buffer message, and reads and writes it in the binary wire format. Values change only
 * through the nested Builder. The Builder copies its message on the first change and hands it out
 * frozen from BuildPartial. Every ParseFrom overload runs through a fresh Builder's MergeFrom and
 * then BuildParsed. Each field keeps a has-flag beside its value, and only flagged fields are
 * sized and written. Unrecognized input is carried along as unknown fields. Reflection data comes
 * from the PlusCmd holder, which the static constructor forces to initialize.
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
  /// Message TAbnormalDevStatus of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TAbnormalDevStatus : pb::GeneratedMessage<TAbnormalDevStatus, TAbnormalDevStatus.Builder>, ProtoInterface {
    /// <summary>
    /// This is the shared empty message that every new Builder starts from. MergeFrom compares
    /// against it by reference and skips all work when it is passed in.
    /// </summary>
    private static readonly TAbnormalDevStatus defaultInstance;

    /// <summary>
    /// Sorted in ordinal string order, not field-number order, because MergeFrom binary-searches it
    /// by name. WriteTo therefore picks names by sorted index: for example, field 1 DevType is at
    /// index 4.
    /// </summary>
    private static readonly string[] _tAbnormalDevStatusFieldNames;

    /// <summary>
    /// Runs parallel to the sorted names, giving each name's wire tag as field number times 8 plus
    /// wire type. For example, DevType (field 1, varint) is 8 and DevGuid (field 6,
    /// length-delimited, type 2) is 6*8+2 = 50.
    /// </summary>
    private static readonly uint[] _tAbnormalDevStatusFieldTags;

    static TAbnormalDevStatus() {
      defaultInstance = new TAbnormalDevStatus().MakeReadOnly();
      _tAbnormalDevStatusFieldNames = new string[] { "AbnormalType", "DevGuid", "DevID", "DevIP", "DevType", "Socket", "Status",  };
      _tAbnormalDevStatusFieldTags = new uint[] { 32, 50, 16, 42, 8, 24, 56,  };
      // The comparison result is discarded. Its only effect is to trigger PlusCmd's static
      // initialization, so the descriptor and accessor table read below are set before anyone uses
      // them.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// The constructor is private, so instances only come from the default instance or from
    /// Builder.PrepareBuilder.
    /// </summary>
    private TAbnormalDevStatus() { }

    public static TAbnormalDevStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TAbnormalDevStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TAbnormalDevStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TAbnormalDevStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TAbnormalDevStatus, TAbnormalDevStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TAbnormalDevStatus__FieldAccessorTable; }
    }

    /// <summary>
    /// The other fields follow the same pattern as this one: a field-number constant, a has-flag, a
    /// backing value, and a read-only getter that returns 0 or "" when the field is unset.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Set by the Builder or by parsing, and read by WriteTo and CalcSerializedSize to decide
    /// whether to emit the field. A field explicitly set to 0 still counts as present and is
    /// written.
    /// </summary>
    private bool hasDevType;

    private uint devType_ = 0;

    public bool HasDevType {
      get { return hasDevType; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevType {
      get { return devType_; }
    }

    public const int DevIDFieldNumber = 2;

    private bool hasDevID;

    private uint devID_ = 0;

    public bool HasDevID {
      get { return hasDevID; }
    }

    [global::System.CLSCompliant(false)]
    public uint DevID {
      get { return devID_; }
    }

    public const int SocketFieldNumber = 3;

    private bool hasSocket;

    private uint socket_ = 0;

    public bool HasSocket {
      get { return hasSocket; }
    }

    [global::System.CLSCompliant(false)]
    public uint Socket {
      get { return socket_; }
    }

    public const int AbnormalTypeFieldNumber = 4;

    private bool hasAbnormalType;

    private uint abnormalType_ = 0;

    public bool HasAbnormalType {
      get { return hasAbnormalType; }
    }

    [global::System.CLSCompliant(false)]
    public uint AbnormalType {
      get { return abnormalType_; }
    }

    public const int DevIPFieldNumber = 5;

    private bool hasDevIP;

    private string devIP_ = "";

    public bool HasDevIP {
      get { return hasDevIP; }
    }

    public string DevIP {
      get { return devIP_; }
    }

    public const int DevGuidFieldNumber = 6;

    private bool hasDevGuid;

    private string devGuid_ = "";

    public bool HasDevGuid {
      get { return hasDevGuid; }
    }

    public string DevGuid {
      get { return devGuid_; }
    }

    public const int StatusFieldNumber = 7;

    private bool hasStatus;

    private uint status_ = 0;

    public bool HasStatus {
      get { return hasStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint Status {
      get { return status_; }
    }

    /// <summary>
    /// No field is required, so the message is always complete, even when no field is set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Computes and caches the size before writing. Fields are then written in field-number order,
    /// only when their flag is set, each paired with its name from the sorted array.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tAbnormalDevStatusFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[4], DevType);
      }
      if (hasDevID) {
        output.WriteUInt32(2, field_names[2], DevID);
      }
      if (hasSocket) {
        output.WriteUInt32(3, field_names[5], Socket);
      }
      if (hasAbnormalType) {
        output.WriteUInt32(4, field_names[0], AbnormalType);
      }
      if (hasDevIP) {
        output.WriteString(5, field_names[3], DevIP);
      }
      if (hasDevGuid) {
        output.WriteString(6, field_names[1], DevGuid);
      }
      if (hasStatus) {
        output.WriteUInt32(7, field_names[6], Status);
      }
      // Unknown fields kept from parsing are written after the known ones, so values under
      // unrecognized tags round-trip unchanged.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means the size has not been computed yet. Once set, the cached value is
    /// returned without being recomputed.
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
      if (hasDevType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, DevType);
      }
      if (hasDevID) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, DevID);
      }
      if (hasSocket) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, Socket);
      }
      if (hasAbnormalType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, AbnormalType);
      }
      if (hasDevIP) {
        size += pb::CodedOutputStream.ComputeStringSize(5, DevIP);
      }
      if (hasDevGuid) {
        size += pb::CodedOutputStream.ComputeStringSize(6, DevGuid);
      }
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(7, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and freezes the result with
    /// BuildParsed. Malformed input makes the reader throw, so no partial message is returned.
    /// </summary>
    public static TAbnormalDevStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TAbnormalDevStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can be
    /// read one after another from one stream.
    /// </summary>
    public static TAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TAbnormalDevStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no repeated fields to freeze, so this only returns the same instance, which lets
    /// the static constructor and BuildPartial chain the call.
    /// </summary>
    private TAbnormalDevStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only when a field is first changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TAbnormalDevStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TAbnormalDevStatus, TAbnormalDevStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so nothing is allocated until the
      /// first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TAbnormalDevStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// While true, result may be shared (the default instance or a message already handed out)
      /// and must not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TAbnormalDevStatus result;

      /// <summary>
      /// Copy-on-write swaps in a new empty message and clears the flag, then merges the old values
      /// into the new message. The flag must be cleared before MergeFrom, because MergeFrom calls
      /// PrepareBuilder itself; with the flag still set, the two calls would recurse without end.
      /// Every mutator calls this before writing.
      /// </summary>
      private TAbnormalDevStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TAbnormalDevStatus original = result;
          result = new TAbnormalDevStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TAbnormalDevStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Goes back to the shared default without allocating, so the next change starts from an
      /// empty message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can be shared by both builders. A result that is still mutable is copied
      /// by merging, so the two builders never write to the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TAbnormalDevStatus.Descriptor; }
      }

      public override TAbnormalDevStatus DefaultInstanceForType {
        get { return TAbnormalDevStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns it. Because the flag is set again, the next change on this
      /// builder copies first, so a returned message never changes afterward.
      /// </summary>
      public override TAbnormalDevStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of any other type go to the base class's field-by-field merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TAbnormalDevStatus) {
          return MergeFrom((TAbnormalDevStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields whose flag is set in other overwrite values here, and unset fields keep this
      /// builder's values. For example, if this builder has DevID 5 and other sets only Status 2,
      /// the merged message has DevID 5 and Status 2.
      /// </summary>
      public override Builder MergeFrom(TAbnormalDevStatus other) {
        if (other == TAbnormalDevStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasSocket) {
          Socket = other.Socket;
        }
        if (other.HasAbnormalType) {
          AbnormalType = other.AbnormalType;
        }
        if (other.HasDevIP) {
          DevIP = other.DevIP;
        }
        if (other.HasDevGuid) {
          DevGuid = other.DevGuid;
        }
        if (other.HasStatus) {
          Status = other.Status;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// ReadTag returns false at end of input. A reader that supplies field names reports tag 0
      /// with a name. The name is binary-searched in the sorted array to find its tag, and a name
      /// not found is stored as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tAbnormalDevStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tAbnormalDevStatusFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // A zero tag is invalid and throws. An end-group tag returns at once, leaving the rest
          // of the input to the caller. Any other unrecognized tag is kept in unknownFields.
          switch (tag) {
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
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
            // Each case sets the has-flag from the reader's return value. Here 8 is field 1 with
            // wire type 0.
            case 8: {
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasSocket = input.ReadUInt32(ref result.socket_);
              break;
            }
            case 32: {
              result.hasAbnormalType = input.ReadUInt32(ref result.abnormalType_);
              break;
            }
            // Here 42 is field 5 with wire type 2: the reader takes a length prefix and then the
            // string's bytes.
            case 42: {
              result.hasDevIP = input.ReadString(ref result.devIP_);
              break;
            }
            case 50: {
              result.hasDevGuid = input.ReadString(ref result.devGuid_);
              break;
            }
            case 56: {
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
          }
        }

        // The unknown-field builder is made once and built only when something was collected, so
        // fields already held stay, and new ones are added to them.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Copies on write first, so a shared or already-built message is never changed. The flag is
      /// set even when the value is 0.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value to its default, so the field is no longer written or
      /// counted in the size.
      /// </summary>
      public Builder ClearDevType() {
        PrepareBuilder();
        result.hasDevType = false;
        result.devType_ = 0;
        return this;
      }

      public bool HasDevID {
        get { return result.hasDevID; }
      }

      [global::System.CLSCompliant(false)]
      public uint DevID {
        get { return result.DevID; }
        set { SetDevID(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetDevID(uint value) {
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

      public bool HasSocket {
        get { return result.hasSocket; }
      }

      [global::System.CLSCompliant(false)]
      public uint Socket {
        get { return result.Socket; }
        set { SetSocket(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSocket(uint value) {
        PrepareBuilder();
        result.hasSocket = true;
        result.socket_ = value;
        return this;
      }

      public Builder ClearSocket() {
        PrepareBuilder();
        result.hasSocket = false;
        result.socket_ = 0;
        return this;
      }

      public bool HasAbnormalType {
        get { return result.hasAbnormalType; }
      }

      [global::System.CLSCompliant(false)]
      public uint AbnormalType {
        get { return result.AbnormalType; }
        set { SetAbnormalType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetAbnormalType(uint value) {
        PrepareBuilder();
        result.hasAbnormalType = true;
        result.abnormalType_ = value;
        return this;
      }

      public Builder ClearAbnormalType() {
        PrepareBuilder();
        result.hasAbnormalType = false;
        result.abnormalType_ = 0;
        return this;
      }

      public bool HasDevIP {
        get { return result.hasDevIP; }
      }

      public string DevIP {
        get { return result.DevIP; }
        set { SetDevIP(value); }
      }

      /// <summary>
      /// A null value throws before any copy is made, so the builder is left as it was.
      /// </summary>
      public Builder SetDevIP(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDevIP = true;
        result.devIP_ = value;
        return this;
      }

      public Builder ClearDevIP() {
        PrepareBuilder();
        result.hasDevIP = false;
        result.devIP_ = "";
        return this;
      }

      public bool HasDevGuid {
        get { return result.hasDevGuid; }
      }

      public string DevGuid {
        get { return result.DevGuid; }
        set { SetDevGuid(value); }
      }

      public Builder SetDevGuid(string value) {
        // A null value throws before copy-on-write, the same as in SetDevIP.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDevGuid = true;
        result.devGuid_ = value;
        return this;
      }

      public Builder ClearDevGuid() {
        PrepareBuilder();
        result.hasDevGuid = false;
        result.devGuid_ = "";
        return this;
      }

      public bool HasStatus {
        get { return result.hasStatus; }
      }

      [global::System.CLSCompliant(false)]
      public uint Status {
        get { return result.Status; }
        set { SetStatus(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      /// <summary>
      /// Like the other Clear methods, this makes Status absent again rather than present with
      /// value 0.
      /// </summary>
      public Builder ClearStatus() {
        PrepareBuilder();
        result.hasStatus = false;
        result.status_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
