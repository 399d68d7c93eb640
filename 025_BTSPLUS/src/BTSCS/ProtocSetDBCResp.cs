/*
 * Holds a four-integer response record (DevType, DevID, UnitID, Result) and converts it to and
 * from the protocol buffers wire format. A message never changes once it is built, and every
 * change goes through the nested Builder. That builder shares its current message until the first
 * write and only then copies it into a private instance. Parsing always runs CreateBuilder, then
 * MergeFrom over the input, then BuildParsed; writing runs CalcSerializedSize and then emits the
 * fields in field-number order. Each field has a has-flag, and only fields whose flag is set are
 * sized, written or merged, so an explicitly set zero is sent while an unset zero is not.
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
  /// Message ProtocSetDBCResp of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetDBCResp : pb::GeneratedMessage<ProtocSetDBCResp, ProtocSetDBCResp.Builder>, ProtoRespInterface {
    /// <summary>
    /// Shared empty message with every has-flag false; new builders start from it, and MergeFrom
    /// treats it as having nothing to merge.
    /// </summary>
    private static readonly ProtocSetDBCResp defaultInstance;

    /// <summary>
    /// Holds the field names in ordinal sort order, not field-number order, because the parser
    /// looks names up with Array.BinarySearch; a new name must be inserted at its sorted place.
    /// </summary>
    private static readonly string[] _protocSetDBCRespFieldNames;

    /// <summary>
    /// Wire tags at the same indexes as the name array: each is the field number times 8 plus wire
    /// type 0 for varints, so DevID (field 2) gives 16 and Result (field 4) gives 32.
    /// </summary>
    private static readonly uint[] _protocSetDBCRespFieldTags;

    static ProtocSetDBCResp() {
      defaultInstance = new ProtocSetDBCResp().MakeReadOnly();
      _protocSetDBCRespFieldNames = new string[] { "DevID", "DevType", "Result", "UnitID",  };
      _protocSetDBCRespFieldTags = new uint[] { 16, 8, 32, 24,  };
      // Touches the ProtocCmd descriptor so that holder's static setup runs before Descriptor or
      // the accessor table is read; the comparison result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    private ProtocSetDBCResp() { }

    public static ProtocSetDBCResp DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetDBCResp DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetDBCResp ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Both the descriptor and the field accessor table below live in the ProtocCmd holder, and
    /// reflective access through the base class goes through them.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetDBCResp__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetDBCResp, ProtocSetDBCResp.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetDBCResp__FieldAccessorTable; }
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

    public const int ResultFieldNumber = 4;

    private bool hasResult;

    private int result_ = 0;

    public bool HasResult {
      get { return hasResult; }
    }

    public int Result {
      get { return result_; }
    }

    /// <summary>
    /// No field is required, so this is always true and BuildParsed never rejects a parsed message
    /// for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in field-number order. The names array is alphabetical, which is why
    /// DevType uses index 1 and DevID uses index 0. Unknown fields kept from parsing are appended
    /// last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _protocSetDBCRespFieldNames;
      if (hasDevType) {
        output.WriteInt32(1, field_names[1], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[0], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      if (hasResult) {
        output.WriteInt32(4, field_names[2], Result);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; CalcSerializedSize stores the first result here
    /// and no code clears it.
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
    /// Adds up the tag-plus-varint size of each set field, then the unknown fields. For example,
    /// DevType = 5 and Result = 0, both set, give 2 + 2 = 4 bytes. A negative int32 is
    /// sign-extended to ten value bytes, so Result = -1 alone costs 11.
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
      if (hasResult) {
        size += pb::CodedOutputStream.ComputeInt32Size(4, Result);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates an empty builder, merges the whole input and finishes with
    /// BuildParsed; the registry overloads only pass the registry on to unknown-field parsing.
    /// </summary>
    public static ProtocSetDBCResp ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetDBCResp ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several messages can be
    /// read one after another from the same stream.
    /// </summary>
    public static ProtocSetDBCResp ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSetDBCResp ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Has nothing to freeze, since every field is a scalar; immutability comes from the builder
    /// setting resultIsReadOnly and copying before any later write.
    /// </summary>
    private ProtocSetDBCResp MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this message until its first change, so ToBuilder makes no copy when
    /// nothing is modified.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ProtocSetDBCResp prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetDBCResp, ProtocSetDBCResp.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSetDBCResp cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be held outside this builder (the default instance, a prototype, or
      /// a message already returned by BuildPartial); every write must first go through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocSetDBCResp result;

      /// <summary>
      /// Copy-on-write step: swaps in a fresh message and copies the shared one into it.
      /// resultIsReadOnly is cleared before MergeFrom because MergeFrom calls back here, and with
      /// the flag still set it would copy again without end.
      /// </summary>
      private ProtocSetDBCResp PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetDBCResp original = result;
          result = new ProtocSetDBCResp();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetDBCResp MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back to the shared default instance instead of clearing each field, so nothing is
      /// allocated until the next write.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a private one is copied so that later
      /// writes on either builder stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSetDBCResp.Descriptor; }
      }

      public override ProtocSetDBCResp DefaultInstanceForType {
        get { return ProtocSetDBCResp.DefaultInstance; }
      }

      /// <summary>
      /// Marks result as shared before handing it out, so the next setter on this builder copies
      /// first and the returned message never changes; two calls in a row return the same instance.
      /// </summary>
      public override ProtocSetDBCResp BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Any other message type falls back to the base class merge instead of the typed field copy
      /// below.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetDBCResp) {
          return MergeFrom((ProtocSetDBCResp) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set on other overwrite this builder, and unset ones leave current values
      /// alone. For example, with DevID = 7 here and other carrying only Result = 1, the outcome
      /// has DevID 7 and Result 1. Copies go through the setters, so each one also sets the
      /// has-flag.
      /// </summary>
      public override Builder MergeFrom(ProtocSetDBCResp other) {
        if (other == ProtocSetDBCResp.DefaultInstance) return this;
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
        if (other.HasResult) {
          Result = other.Result;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag by tag until the stream reports no more. A repeated field number overwrites the
      /// earlier value. Tags this type does not know go into an unknown-field set that is created
      /// only when needed and attached at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name means the stream identified the field by name. The name is
          // mapped to its tag through the sorted name array, and names that do not match are kept
          // as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetDBCRespFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetDBCRespFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name identifies no field and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group; unknown fields
              // read so far are kept before returning.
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
              // The has-flag takes the bool the read returns, so the field is marked present only
              // when a value was actually read.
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
              result.hasResult = input.ReadInt32(ref result.result_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without calling PrepareBuilder, so reading never triggers a
      /// copy; only the Set and Clear methods do.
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

      /// <summary>
      /// Resets the value to 0 and clears the has-flag, so the field is again left out of the size
      /// and the output.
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

      public bool HasResult {
        get { return result.hasResult; }
      }

      public int Result {
        get { return result.Result; }
        set { SetResult(value); }
      }

      public Builder SetResult(int value) {
        PrepareBuilder();
        result.hasResult = true;
        result.result_ = value;
        return this;
      }

      public Builder ClearResult() {
        PrepareBuilder();
        result.hasResult = false;
        result.result_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
