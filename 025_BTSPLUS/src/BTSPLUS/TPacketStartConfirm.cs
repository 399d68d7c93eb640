/*
 * Carries two optional fields, a byte-string Guid and an unsigned TestId, in an immutable protocol
 * buffers message and converts it to and from the wire format. The nested Builder edits a private
 * instance, copying it first whenever it may be shared. BuildPartial hands that instance out and
 * marks it shared again, and every static parse method merges its input into a new builder and
 * finishes with BuildParsed. Each field has its own presence flag, so either can be absent, zero
 * or empty independently. The message caches its serialized size once it has been computed.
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
  /// Message TPacketStartConfirm of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStartConfirm : pb::GeneratedMessage<TPacketStartConfirm, TPacketStartConfirm.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance behind DefaultInstance; new and cleared builders start from it and
    /// copy before editing, so it never changes.
    /// </summary>
    private static readonly TPacketStartConfirm defaultInstance;

    /// <summary>
    /// Must stay in ordinal sorted order, with "Guid" before "TestId", and aligned by index with
    /// the tags array, because a named field is found by binary search and its tag taken at the
    /// same index.
    /// </summary>
    private static readonly string[] _tPacketStartConfirmFieldNames;

    private static readonly uint[] _tPacketStartConfirmFieldTags;

    static TPacketStartConfirm() {
      defaultInstance = new TPacketStartConfirm().MakeReadOnly();
      _tPacketStartConfirmFieldNames = new string[] { "Guid", "TestId",  };
      // Tag 10 is field 1 with length-delimited wire type 2, (1 << 3) | 2; tag 16 is field 2 with
      // varint wire type 0, (2 << 3) | 0; both match the cases in the stream merge.
      _tPacketStartConfirmFieldTags = new uint[] { 10, 16,  };
      // Reading PlusCmd.Descriptor triggers that type's static initialization first; the
      // comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketStartConfirm() { }

    public static TPacketStartConfirm DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStartConfirm DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStartConfirm ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStartConfirm__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStartConfirm, TPacketStartConfirm.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStartConfirm__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// Presence of Guid, kept apart from the value so a set but empty Guid is still written.
    /// </summary>
    private bool hasGuid;

    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int TestIdFieldNumber = 2;

    /// <summary>
    /// Presence of TestId, so an explicit 0 is written while an unset TestId is skipped.
    /// </summary>
    private bool hasTestId;

    private uint testId_ = 0;

    public bool HasTestId {
      get { return hasTestId; }
    }

    [global::System.CLSCompliant(false)]
    public uint TestId {
      get { return testId_; }
    }

    /// <summary>
    /// Always true, as both fields are optional.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing; the returned size is not used here.
      CalcSerializedSize();
      string[] field_names = _tPacketStartConfirmFieldNames;
      // Set fields are written in field-number order: Guid as tag byte 10, a length and the bytes,
      // then TestId as tag byte 16 and a varint.
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      if (hasTestId) {
        output.WriteUInt32(2, field_names[1], TestId);
      }
      // Unknown fields kept from parsing go last, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once cached, the value is never recomputed and the builder
    /// setters do not reset it.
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
    /// Sums one entry per set field plus the unknown fields: a 16-byte Guid costs 1 + 1 + 16 = 18
    /// and TestId = 5 costs 1 + 1 = 2, so 20 in all; with only TestId = 0 set, the size is 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, TestId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts an empty builder, merges all of the input and ends with
    /// BuildParsed; only the source type and the optional extension registry differ.
    /// </summary>
    public static TPacketStartConfirm ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStartConfirm ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and then only that many bytes, so messages written back to back
    /// can be read in turn.
    /// </summary>
    public static TPacketStartConfirm ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStartConfirm ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; read-only state lives in the builder's flag.
    /// </summary>
    private TPacketStartConfirm MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until its first edit copies it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStartConfirm prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStartConfirm, TPacketStartConfirm.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default instance marked read-only, so the first setter makes a
      /// private copy.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStartConfirm cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a handed-out message or the default instance; edits
      /// must go through PrepareBuilder while it is set.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketStartConfirm result;

      /// <summary>
      /// Copy-on-write step: a shared result is replaced by a new instance holding the same values.
      /// The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself, and
      /// with the flag still set it would recurse without end.
      /// </summary>
      private TPacketStartConfirm PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStartConfirm original = result;
          result = new TPacketStartConfirm();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStartConfirm MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Discards all edits by pointing back at the default instance; no copy is made until the
      /// next edit.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// Shares a read-only result; copies an editable one through a merge, so two builders never
      /// edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStartConfirm.Descriptor; }
      }

      public override TPacketStartConfirm DefaultInstanceForType {
        get { return TPacketStartConfirm.DefaultInstance; }
      }

      /// <summary>
      /// Flags the result shared before returning it, so later edits copy first and the returned
      /// message stays as it was; two calls with no edit between return the same instance.
      /// </summary>
      public override TPacketStartConfirm BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of this type use the typed merge; others go to the base class's generic merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStartConfirm) {
          return MergeFrom((TPacketStartConfirm) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStartConfirm other) {
        // The default instance has no fields set, so merging it is skipped without copying.
        if (other == TPacketStartConfirm.DefaultInstance) return this;
        PrepareBuilder();
        // Each field is merged on its own: only a field set on other overwrites this builder's
        // value, so merging a message with only TestId set keeps the current Guid.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.HasTestId) {
          TestId = other.TestId;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input reports the end, storing Guid and TestId and keeping any other
      /// field as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Built only when the first unknown field arrives, seeded from the unknown fields already
        // held, and stored back on each way out.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that names fields; a known name is mapped
          // to its tag, and an unknown name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartConfirmFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartConfirmFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A numeric tag of 0 is invalid and aborts the parse with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group; unknown fields
              // gathered so far are saved first.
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
            // The read's return value sets the presence flag; a later occurrence of the same field
            // replaces the earlier value.
            case 10: {
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            // Same for TestId: the flag follows the read, and the last occurrence wins.
            case 16: {
              result.hasTestId = input.ReadUInt32(ref result.testId_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasGuid {
        get { return result.hasGuid; }
      }

      public pb::ByteString Guid {
        get { return result.Guid; }
        set { SetGuid(value); }
      }

      /// <summary>
      /// Rejects null before the copy-on-write step, so a failed call leaves the builder unchanged.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag and resets Guid to the empty byte string, so it is no longer written.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasTestId {
        get { return result.hasTestId; }
      }

      [global::System.CLSCompliant(false)]
      public uint TestId {
        get { return result.TestId; }
        set { SetTestId(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTestId(uint value) {
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }

      /// <summary>
      /// Resets flag and value together, so HasTestId reads false and TestId reads 0.
      /// </summary>
      public Builder ClearTestId() {
        PrepareBuilder();
        result.hasTestId = false;
        result.testId_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
