/*
 * Defines an immutable protocol-buffers message with three optional uint32 fields, DevType (1),
 * DevID (2) and LastDfTime (3), plus the Builder used to create, change and parse it. Values sit
 * beside has-flags, and only flagged fields are sized, written and merged, so an unset field costs
 * no bytes and a merge never overwrites a value with an unset one. The Builder shares
 * DefaultInstance or a prototype until its first change and then copies. BuildPartial marks the
 * result as shared again, so later edits never reach a message already handed out. Every ParseFrom
 * call runs through a fresh Builder's MergeFrom and BuildParsed.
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
  /// Message TProtoNoDfDev of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoNoDfDev : pb::GeneratedMessage<TProtoNoDfDev, TProtoNoDfDev.Builder>, ProtoInterface {
    private static readonly TProtoNoDfDev defaultInstance;

    /// <summary>
    /// Names are sorted ordinally, with "DevID" before "DevType" because 'I' sorts below 'T', so
    /// that Array.BinarySearch in MergeFrom finds them. The same order fixes the indexes WriteTo
    /// uses.
    /// </summary>
    private static readonly string[] _tProtoNoDfDevFieldNames;

    /// <summary>
    /// Tags parallel to the names: each is the field number shifted left three bits with varint
    /// wire type 0, so DevID (2) is 16, DevType (1) is 8 and LastDfTime (3) is 24.
    /// </summary>
    private static readonly uint[] _tProtoNoDfDevFieldTags;

    static TProtoNoDfDev() {
      defaultInstance = new TProtoNoDfDev().MakeReadOnly();
      _tProtoNoDfDevFieldNames = new string[] { "DevID", "DevType", "LastDfTime",  };
      _tProtoNoDfDevFieldTags = new uint[] { 16, 8, 24,  };
      // Reading PlusCmd.Descriptor forces PlusCmd's static initialization; the result of the
      // comparison is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TProtoNoDfDev() { }

    public static TProtoNoDfDev DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoNoDfDev DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoNoDfDev ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoNoDfDev__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoNoDfDev, TProtoNoDfDev.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoNoDfDev__FieldAccessorTable; }
    }

    public const int DevTypeFieldNumber = 1;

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

    /// <summary>
    /// LastDfTime is field 3 here, so its tag is 24, whereas in TProtoNoDfChl it is field 5 with
    /// tag 40.
    /// </summary>
    public const int LastDfTimeFieldNumber = 3;

    private bool hasLastDfTime;

    private uint lastDfTime_ = 0;

    public bool HasLastDfTime {
      get { return hasLastDfTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastDfTime {
      get { return lastDfTime_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes present fields in the order 1, 2, 3, taking each name from the sorted array at index
    /// 1, 0 and 2, then writes any unknown fields kept from parsing. Sizing runs first so the total
    /// is cached.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoNoDfDevFieldNames;
      if (hasDevType) {
        output.WriteUInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteUInt32(2, field_names[0], DevID);
      }
      if (hasLastDfTime) {
        output.WriteUInt32(3, field_names[2], LastDfTime);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed; once set, it is never reset.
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
    /// Adds tag length plus varint value length for each present field. For example, DevType = 5
    /// and DevID = 1000 with LastDfTime unset cost (1 + 1) + (1 + 2) = 5 bytes; unknown fields are
    /// added on top and the total is cached.
    /// </summary>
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
      if (hasLastDfTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, LastDfTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoNoDfDev ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoNoDfDev ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoNoDfDev ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first, so consecutive messages can be read from one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoNoDfDev ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged; only a Builder's resultIsReadOnly records that the object is shared.
    /// </summary>
    private TProtoNoDfDev MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoNoDfDev prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoNoDfDev, TProtoNoDfDev.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoNoDfDev cloneFrom) {
        // Used by ToBuilder and CreateBuilder(prototype); the prototype stays shared until the
        // first edit, so it is never changed.
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be referenced from outside this builder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoNoDfDev result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a new empty message and the old contents are
      /// merged in. The flag is cleared first because MergeFrom calls back into this method.
      /// </summary>
      private TProtoNoDfDev PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoNoDfDev original = result;
          result = new TProtoNoDfDev();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoNoDfDev MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Resets by sharing DefaultInstance again; no field is cleared in place.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result is passed along as is, while a private one is copied, so the clone and
        // this builder change independently.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoNoDfDev.Descriptor; }
      }

      public override TProtoNoDfDev DefaultInstanceForType {
        get { return TProtoNoDfDev.DefaultInstance; }
      }

      public override TProtoNoDfDev BuildPartial() {
        // Re-marks result as shared before returning it, so any later setter copies first. With no
        // change in between, repeated calls return the same instance.
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoNoDfDev) {
          return MergeFrom((TProtoNoDfDev) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Takes only fields flagged in other. For example, a builder with LastDfTime = 9 merged with
      /// a message holding DevID = 4 and no LastDfTime keeps LastDfTime = 9 and gains DevID = 4.
      /// DefaultInstance is skipped by reference since it carries nothing.
      /// </summary>
      public override Builder MergeFrom(TProtoNoDfDev other) {
        if (other == TProtoNoDfDev.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasDevType) {
          DevType = other.DevType;
        }
        if (other.HasDevID) {
          DevID = other.DevID;
        }
        if (other.HasLastDfTime) {
          LastDfTime = other.LastDfTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads until end of input, writing known fields straight into the private result and
      /// keeping every other tag as an unknown field so it survives a later WriteTo.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a field name is resolved by name through the sorted names array; an
          // unmatched name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoNoDfDevFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoNoDfDevFieldTags[field_ordinal];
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
              // A bare zero tag is invalid and aborts parsing.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // collected so far are kept.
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
              // Tags 8, 16 and 24 are fields 1, 2 and 3 as varints. ReadUInt32's result becomes
              // the has-flag, and a repeated tag leaves the last value read.
              result.hasDevType = input.ReadUInt32(ref result.devType_);
              break;
            }
            case 16: {
              result.hasDevID = input.ReadUInt32(ref result.devID_);
              break;
            }
            case 24: {
              result.hasLastDfTime = input.ReadUInt32(ref result.lastDfTime_);
              break;
            }
          }
        }

        // Replaces the unknown-field set only when something new was read.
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

      [global::System.CLSCompliant(false)]
      public Builder SetDevType(uint value) {
        PrepareBuilder();
        result.hasDevType = true;
        result.devType_ = value;
        return this;
      }

      public Builder ClearDevType() {
        // Unsets DevType and zeroes it, so it is left out of sizing and writing.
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

      public bool HasLastDfTime {
        get { return result.hasLastDfTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastDfTime {
        get { return result.LastDfTime; }
        set { SetLastDfTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastDfTime(uint value) {
        PrepareBuilder();
        result.hasLastDfTime = true;
        result.lastDfTime_ = value;
        return this;
      }

      public Builder ClearLastDfTime() {
        // Unsets LastDfTime and zeroes its value.
        PrepareBuilder();
        result.hasLastDfTime = false;
        result.lastDfTime_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
