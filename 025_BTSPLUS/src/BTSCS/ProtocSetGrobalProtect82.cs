/*
 * Holds a protocol-buffers message with three optional int32 fields (DevType, DevID, UnitID) and
 * an optional byte field DataBuf, each paired with a has-flag, and converts it to and from the
 * wire format. The nested Builder fills it either through setters or through its MergeFrom parsing
 * loop; the static ParseFrom methods wrap that loop and finish with BuildParsed. The Builder
 * shares a read-only instance until its first change and then works on a private copy. Writing and
 * size counting share one cached size, and the static constructor builds the name and tag tables
 * the parser uses to resolve named fields.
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
  /// Message ProtocSetGrobalProtect82 of ProtocCmd.proto (BTSCS.Proto.ProtocCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ProtocSetGrobalProtect82 : pb::GeneratedMessage<ProtocSetGrobalProtect82, ProtocSetGrobalProtect82.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance that new builders start from; merging it is a no-op, detected by
    /// reference comparison.
    /// </summary>
    private static readonly ProtocSetGrobalProtect82 defaultInstance;

    /// <summary>
    /// Sorted ordinally ("DataBuf" before "DevID") so MergeFrom can binary-search it. Entry i pairs
    /// with _protocSetGrobalProtect82FieldTags[i], so both arrays must stay in the same order.
    /// </summary>
    private static readonly string[] _protocSetGrobalProtect82FieldNames;

    /// <summary>
    /// Tags are field number &lt;&lt; 3 plus wire type. The int32 fields use varint type 0
    /// (DevType: 1&lt;&lt;3 = 8), and DataBuf, field 4, uses length-delimited type 2: 4&lt;&lt;3 |
    /// 2 = 34.
    /// </summary>
    private static readonly uint[] _protocSetGrobalProtect82FieldTags;

    static ProtocSetGrobalProtect82() {
      defaultInstance = new ProtocSetGrobalProtect82().MakeReadOnly();
      _protocSetGrobalProtect82FieldNames = new string[] { "DataBuf", "DevID", "DevType", "UnitID",  };
      _protocSetGrobalProtect82FieldTags = new uint[] { 34, 16, 8, 24,  };
      // Touches the ProtocCmd descriptor only to make that class run its static initialisation
      // before this type's descriptor and accessor table are read; the result is unused.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder, which writes
    /// the private fields directly.
    /// </summary>
    private ProtocSetGrobalProtect82() { }

    public static ProtocSetGrobalProtect82 DefaultInstance {
      get { return defaultInstance; }
    }

    public override ProtocSetGrobalProtect82 DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ProtocSetGrobalProtect82 ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetGrobalProtect82__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ProtocSetGrobalProtect82, ProtocSetGrobalProtect82.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocCmd.internal__static_BTSCS_ProtocSetGrobalProtect82__FieldAccessorTable; }
    }

    /// <summary>
    /// WriteTo, CalcSerializedSize and the parser use the literal field numbers rather than these
    /// constants, so any change has to be repeated there.
    /// </summary>
    public const int DevTypeFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value: a set DevType of 0 is still written, while an
    /// unset one is omitted and reads as 0.
    /// </summary>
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

    public const int DataBufFieldNumber = 4;

    private bool hasDataBuf;

    /// <summary>
    /// Starts as ByteString.Empty, and SetDataBuf rejects null, so DataBuf never returns null when
    /// built through the Builder.
    /// </summary>
    private pb::ByteString dataBuf_ = pb::ByteString.Empty;

    public bool HasDataBuf {
      get { return hasDataBuf; }
    }

    public pb::ByteString DataBuf {
      get { return dataBuf_; }
    }

    /// <summary>
    /// No field is required, so BuildParsed never fails on missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing, so SerializedSize needs no recount
      // afterwards; the returned value is not used here.
      CalcSerializedSize();
      string[] field_names = _protocSetGrobalProtect82FieldNames;
      // The field_names indexes follow the sorted names array, not the field numbers: 2 is
      // "DevType", 1 "DevID", 3 "UnitID" and 0 "DataBuf".
      if (hasDevType) {
        output.WriteInt32(1, field_names[2], DevType);
      }
      if (hasDevID) {
        output.WriteInt32(2, field_names[1], DevID);
      }
      if (hasUnitID) {
        output.WriteInt32(3, field_names[3], UnitID);
      }
      // A set but empty DataBuf is still written, as a tag byte and a zero length byte.
      if (hasDataBuf) {
        output.WriteBytes(4, field_names[0], DataBuf);
      }
      // Unrecognised fields kept from parsing go out last, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 is the not-yet-computed marker; sizes are never negative.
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
    /// Adds tag and payload lengths for each set field. Example: DevType = 2 costs
    /// ComputeInt32Size(1, 2) = 2 bytes, and a 3-byte DataBuf costs ComputeBytesSize(4, ...) = 1
    /// tag + 1 length + 3 data = 5, for 7 in total plus unknown fields. The result is cached for
    /// good, so it assumes the fields stay fixed after the first call.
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
      if (hasDataBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(4, DataBuf);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the whole input into a fresh builder and calls BuildParsed,
    /// returning a new instance.
    /// </summary>
    public static ProtocSetGrobalProtect82 ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Expects a varint length before the message and reads only that many bytes, which lets
    /// consecutive messages share a stream.
    /// </summary>
    public static ProtocSetGrobalProtect82 ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ProtocSetGrobalProtect82 ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged, because no collection field needs freezing; read-only state lives in
    /// Builder.resultIsReadOnly.
    /// </summary>
    private ProtocSetGrobalProtect82 MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// The returned builder shares prototype until its first modification.
    /// </summary>
    public static Builder CreateBuilder(ProtocSetGrobalProtect82 prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ProtocSetGrobalProtect82, ProtocSetGrobalProtect82.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(ProtocSetGrobalProtect82 cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result is the default, a prototype or an already-built message, any of which may
      /// be shared and must stay unchanged.
      /// </summary>
      private bool resultIsReadOnly;

      private ProtocSetGrobalProtect82 result;

      /// <summary>
      /// Before the first write, result is replaced by a new instance and the old contents are
      /// merged in. resultIsReadOnly is cleared first because MergeFrom calls PrepareBuilder again;
      /// otherwise it would recurse without end.
      /// </summary>
      private ProtocSetGrobalProtect82 PrepareBuilder() {
        if (resultIsReadOnly) {
          ProtocSetGrobalProtect82 original = result;
          result = new ProtocSetGrobalProtect82();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ProtocSetGrobalProtect82 MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Resets to the shared default without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by the clone, since both copy before writing; a writable
      /// one is merged into a new builder so the two evolve independently.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ProtocSetGrobalProtect82.Descriptor; }
      }

      public override ProtocSetGrobalProtect82 DefaultInstanceForType {
        get { return ProtocSetGrobalProtect82.DefaultInstance; }
      }

      /// <summary>
      /// After this the builder treats the returned message as shared, so later setters work on a
      /// copy and the returned message stays as it is.
      /// </summary>
      public override ProtocSetGrobalProtect82 BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ProtocSetGrobalProtect82) {
          return MergeFrom((ProtocSetGrobalProtect82) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(ProtocSetGrobalProtect82 other) {
        // Only fields present in other overwrite this builder; absent ones keep their values.
        // Example: a builder with UnitID = 4 merged with a message holding only DataBuf ends with
        // both.
        if (other == ProtocSetGrobalProtect82.DefaultInstance) return this;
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
        if (other.HasDataBuf) {
          DataBuf = other.DataBuf;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// A field name delivered with tag 0 is mapped to its tag through the sorted names table, and
      /// an unknown name becomes an unknown field. A bare tag 0 throws. Unmatched tags, such as
      /// DataBuf sent as a varint (tag 32) instead of tag 34, are stored as unknown rather than
      /// rejected.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Allocated only when an unknown field is first met, so UnknownFields is replaced only if
        // something new arrived.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_protocSetGrobalProtect82FieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _protocSetGrobalProtect82FieldTags[field_ordinal];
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
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag stops parsing this message, after saving any unknown fields, and
              // leaves the remaining input to the caller.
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
            case 34: {
              // ReadBytes writes DataBuf by reference and its bool result becomes the has-flag; a
              // repeated tag 34 replaces the earlier bytes rather than appending to them.
              result.hasDataBuf = input.ReadBytes(ref result.dataBuf_);
              break;
            }
          }
        }

        // Stored only when at least one unknown field was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasDevType {
        get { return result.hasDevType; }
      }

      public int DevType {
        get { return result.DevType; }
        set { SetDevType(value); }
      }

      /// <summary>
      /// Every setter calls PrepareBuilder first, so a shared or built message is never written to,
      /// and returns the builder for chaining.
      /// </summary>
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

      public bool HasDataBuf {
        get { return result.hasDataBuf; }
      }

      public pb::ByteString DataBuf {
        get { return result.DataBuf; }
        set { SetDataBuf(value); }
      }

      /// <summary>
      /// The null check comes before PrepareBuilder, so a rejected null leaves the builder exactly
      /// as it was, with no copy made.
      /// </summary>
      public Builder SetDataBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDataBuf = true;
        result.dataBuf_ = value;
        return this;
      }

      public Builder ClearDataBuf() {
        PrepareBuilder();
        result.hasDataBuf = false;
        // Clears to ByteString.Empty rather than null, keeping the DataBuf getter non-null.
        result.dataBuf_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
