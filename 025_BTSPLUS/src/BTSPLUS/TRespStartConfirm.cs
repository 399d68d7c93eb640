/*
 * Defines an immutable protocol buffer message with one optional unsigned 32-bit field, TestId
 * (field 1), and a Builder that creates and fills it. All reading goes through the Builder: each
 * static ParseFrom overload creates a Builder, merges the input into it and calls BuildParsed.
 * Writing goes through WriteTo, which sizes the message first. The Builder shares a frozen
 * instance until its first change and then copies it, so a message it has already handed out never
 * changes. The descriptor and the accessor table come from the PlusCmd holder.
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
  /// Message TRespStartConfirm of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespStartConfirm : pb::GeneratedMessage<TRespStartConfirm, TRespStartConfirm.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, with HasTestId false and TestId 0. New Builders start from it, and
    /// MergeFrom skips it as a source by comparing references.
    /// </summary>
    private static readonly TRespStartConfirm defaultInstance;

    /// <summary>
    /// Field names and their wire tags sit at the same indexes. MergeFrom binary-searches the names
    /// with ordinal comparison, so any added name must keep the array sorted and keep its tag at
    /// the same index.
    /// </summary>
    private static readonly string[] _tRespStartConfirmFieldNames;

    /// <summary>
    /// Tag 8 is field number 1 shifted left three bits, combined with wire type 0 (varint): 1
    /// &lt;&lt; 3 | 0 = 8.
    /// </summary>
    private static readonly uint[] _tRespStartConfirmFieldTags;

    static TRespStartConfirm() {
      defaultInstance = new TRespStartConfirm().MakeReadOnly();
      _tRespStartConfirmFieldNames = new string[] { "TestId",  };
      _tRespStartConfirmFieldTags = new uint[] { 8,  };
      // Reading PlusCmd.Descriptor runs that holder's static initialization, so the descriptor and
      // accessor table used below exist before anything reads them. The comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TRespStartConfirm() { }

    public static TRespStartConfirm DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespStartConfirm DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespStartConfirm ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStartConfirm__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespStartConfirm, TRespStartConfirm.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespStartConfirm__FieldAccessorTable; }
    }

    public const int TestIdFieldNumber = 1;

    /// <summary>
    /// Presence flag. WriteTo and the size calculation test this flag, not the value, so a TestId
    /// explicitly set to 0 is still written.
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
    /// There are no required fields, so every instance counts as initialized and building never
    /// fails on this check.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // The size is memoized before any bytes are written. The field is then written, followed by
      // any unknown fields kept from parsing.
      CalcSerializedSize();
      string[] field_names = _tRespStartConfirmFieldNames;
      if (hasTestId) {
        output.WriteUInt32(1, field_names[0], TestId);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. The cached value is never reset, which holds
    /// because a frozen instance is not changed: the Builder copies it before writing.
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
    /// Adds the tag-plus-varint size of TestId when it is present and the size of the unknown
    /// fields, then caches the sum. Example: TestId 5 costs 1 tag byte + 1 value byte = 2. TestId
    /// 300 needs a two-byte varint, giving 3. With no TestId and no unknown fields the size is 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTestId) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, TestId);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: fresh Builder, merge the whole input,
    /// BuildParsed. Malformed input surfaces as the exception thrown during the merge.
    /// </summary>
    public static TRespStartConfirm ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespStartConfirm ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited variants read a length prefix first and parse only that many bytes, so several
    /// messages can share one stream.
    /// </summary>
    public static TRespStartConfirm ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespStartConfirm ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// The only field is a value type, so there is nothing to freeze. Returns itself so the call
    /// can be chained.
    /// </summary>
    private TRespStartConfirm MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance, and its first change copies it, so this message stays
    /// as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespStartConfirm prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespStartConfirm, TRespStartConfirm.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default, marked read-only, so nothing is allocated until the first
      /// change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespStartConfirm cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared: the default, a cloned source or an already built message.
      /// Every mutator must pass through PrepareBuilder while this is true.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespStartConfirm result;

      /// <summary>
      /// Copy-on-write step: swaps in a fresh instance and copies the old one into it. The flag is
      /// cleared before MergeFrom, so the nested PrepareBuilder call sees a writable result and
      /// does not recurse. If the old instance is the default, MergeFrom returns at once and the
      /// copy stays empty.
      /// </summary>
      private TRespStartConfirm PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespStartConfirm original = result;
          result = new TRespStartConfirm();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespStartConfirm MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default without touching the previous result, which may already
      /// have been handed out.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone. A writable one is copied, so the two
      /// Builders never alias one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespStartConfirm.Descriptor; }
      }

      public override TRespStartConfirm DefaultInstanceForType {
        get { return TRespStartConfirm.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and returns it. A later change on this Builder copies it first,
      /// so the returned message keeps its values. Repeated calls with no change in between return
      /// the same instance.
      /// </summary>
      public override TRespStartConfirm BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespStartConfirm) {
          return MergeFrom((TRespStartConfirm) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies TestId only when the source has it, so merging a source without TestId keeps the
      /// value already here. The source's unknown fields are added to this Builder's.
      /// </summary>
      public override Builder MergeFrom(TRespStartConfirm other) {
        if (other == TRespStartConfirm.DefaultInstance) return this;
        PrepareBuilder();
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
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. A tag of 0
      /// with a field name comes from name-based input and is mapped to a wire tag through the two
      /// tables. Unknown names and unknown tags go into an unknown-field set that is created lazily
      /// from the existing one and stored back at the end.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespStartConfirmFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespStartConfirmFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag, so parsing stops with an error.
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
            case 8: {
              // Reads a varint straight into the field, and the return value sets the presence
              // flag. If tag 8 occurs more than once, each read overwrites the last, so the final
              // one wins.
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
        // PrepareBuilder runs first, so the value lands in this Builder's own copy and never in a
        // shared instance.
        PrepareBuilder();
        result.hasTestId = true;
        result.testId_ = value;
        return this;
      }

      public Builder ClearTestId() {
        // Resets both the flag and the value, which makes the field absent again and drops it from
        // the output.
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
