/*
 * Holds an optional bytes field, ExpCodeBuf, and two optional strings, ExpCode and ExpCodeName, as
 * an immutable protobuf message with a mutable Builder. Messages are made through CreateBuilder or
 * ToBuilder and frozen with Build or BuildPartial. Every ParseFrom overload feeds its input to
 * Builder.MergeFrom(ICodedInputStream) before BuildParsed. The Builder shares its message with
 * callers until the next write, when PrepareBuilder copies it, so returned messages stay
 * unchanged. Each field is a plain value, so merging replaces it rather than combining, and only
 * fields whose has-flag is set are written.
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
  /// Message TProtoExpressionLimit of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoExpressionLimit : pb::GeneratedMessage<TProtoExpressionLimit, TProtoExpressionLimit.Builder>, ProtoInterface {
    private static readonly TProtoExpressionLimit defaultInstance;

    /// <summary>
    /// Names in ordinal sort order, as the binary search in the parser needs. "ExpCode" comes
    /// before "ExpCodeBuf" because it is a prefix of it, so index order differs from field-number
    /// order.
    /// </summary>
    private static readonly string[] _tProtoExpressionLimitFieldNames;

    /// <summary>
    /// Tags in the same order as the names: ExpCode is field 2, so 2 * 8 + 2 = 18; ExpCodeBuf is
    /// field 1, giving 10; ExpCodeName is field 3, giving 26.
    /// </summary>
    private static readonly uint[] _tProtoExpressionLimitFieldTags;

    static TProtoExpressionLimit() {
      defaultInstance = new TProtoExpressionLimit().MakeReadOnly();
      _tProtoExpressionLimitFieldNames = new string[] { "ExpCode", "ExpCodeBuf", "ExpCodeName",  };
      _tProtoExpressionLimitFieldTags = new uint[] { 18, 10, 26,  };
      // Touches StepInfo.Descriptor so that StepInfo's static state, which holds this type's
      // descriptor and accessor table, is initialised along with this type.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoExpressionLimit() { }

    public static TProtoExpressionLimit DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoExpressionLimit DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoExpressionLimit ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExpressionLimit__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoExpressionLimit, TProtoExpressionLimit.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoExpressionLimit__FieldAccessorTable; }
    }

    public const int ExpCodeBufFieldNumber = 1;

    private bool hasExpCodeBuf;

    /// <summary>
    /// Starts as ByteString.Empty rather than null, so ExpCodeBuf never returns null. HasExpCodeBuf
    /// tells an absent field from one set to empty bytes.
    /// </summary>
    private pb::ByteString expCodeBuf_ = pb::ByteString.Empty;

    public bool HasExpCodeBuf {
      get { return hasExpCodeBuf; }
    }

    public pb::ByteString ExpCodeBuf {
      get { return expCodeBuf_; }
    }

    public const int ExpCodeFieldNumber = 2;

    private bool hasExpCode;

    /// <summary>
    /// Same pattern for the strings: the getter never returns null, and presence is tracked only by
    /// hasExpCode.
    /// </summary>
    private string expCode_ = "";

    public bool HasExpCode {
      get { return hasExpCode; }
    }

    public string ExpCode {
      get { return expCode_; }
    }

    public const int ExpCodeNameFieldNumber = 3;

    private bool hasExpCodeName;

    private string expCodeName_ = "";

    public bool HasExpCodeName {
      get { return hasExpCodeName; }
    }

    public string ExpCodeName {
      get { return expCodeName_; }
    }

    /// <summary>
    /// Returns true without checking any field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the memoized size before writing; the value itself is not used here.
      CalcSerializedSize();
      // Names are indexed by sorted position, so field 1 (ExpCodeBuf) uses index 1 and field 2
      // (ExpCode) uses index 0.
      string[] field_names = _tProtoExpressionLimitFieldNames;
      if (hasExpCodeBuf) {
        output.WriteBytes(1, field_names[1], ExpCodeBuf);
      }
      if (hasExpCode) {
        output.WriteString(2, field_names[0], ExpCode);
      }
      if (hasExpCodeName) {
        output.WriteString(3, field_names[2], ExpCodeName);
      }
      // Unknown fields from parsing are written after the known ones, so a round trip keeps them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once CalcSerializedSize sets it, later calls return it directly.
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
    /// Adds, for each present field, what the Compute*Size helpers report for its tag, length
    /// prefix and payload, then adds the unknown fields. A message with no fields set and no
    /// unknown fields gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasExpCodeBuf) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, ExpCodeBuf);
      }
      if (hasExpCode) {
        size += pb::CodedOutputStream.ComputeStringSize(2, ExpCode);
      }
      if (hasExpCodeName) {
        size += pb::CodedOutputStream.ComputeStringSize(3, ExpCodeName);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts from a new Builder, merges the whole input and finishes with
    /// BuildParsed.
    /// </summary>
    public static TProtoExpressionLimit ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoExpressionLimit ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix and then exactly that many bytes, so several messages can sit in one
    /// stream.
    /// </summary>
    public static TProtoExpressionLimit ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoExpressionLimit ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance; the Builder's resultIsReadOnly flag is what keeps it from being
    /// changed.
    /// </summary>
    private TProtoExpressionLimit MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoExpressionLimit prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoExpressionLimit, TProtoExpressionLimit.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts from the shared default instance; the first write copies it through PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps the given message without copying it; the first write copies it.
      /// </summary>
      internal Builder(TProtoExpressionLimit cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoExpressionLimit result;

      /// <summary>
      /// Copy-on-write: swaps a shared result for a new message and merges the old one into it. The
      /// flag is cleared first, so the nested MergeFrom does not copy again.
      /// </summary>
      private TProtoExpressionLimit PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoExpressionLimit original = result;
          result = new TProtoExpressionLimit();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoExpressionLimit MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Returns to the shared default instance without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared because each builder copies before writing. A mutable one
      /// is copied now, so the two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoExpressionLimit.Descriptor; }
      }

      public override TProtoExpressionLimit DefaultInstanceForType {
        get { return TProtoExpressionLimit.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result read-only and returns it without copying; later changes on this Builder
      /// go to a fresh copy.
      /// </summary>
      public override TProtoExpressionLimit BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoExpressionLimit) {
          return MergeFrom((TProtoExpressionLimit) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Each field present in other overwrites this builder's value, because bytes and strings are
      /// not merged piece by piece; absent fields leave the current values alone. Example: if this
      /// has ExpCode "a" and other has ExpCode "b" but no ExpCodeName, the result has ExpCode "b"
      /// and keeps its own ExpCodeName.
      /// </summary>
      public override Builder MergeFrom(TProtoExpressionLimit other) {
        // Merging from the shared default changes nothing, so the method returns before copying.
        if (other == TProtoExpressionLimit.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasExpCodeBuf) {
          ExpCodeBuf = other.ExpCodeBuf;
        }
        if (other.HasExpCode) {
          ExpCode = other.ExpCode;
        }
        if (other.HasExpCodeName) {
          ExpCodeName = other.ExpCodeName;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the end of input. A field that appears more than once takes the last
      /// value read.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Fields identified by name are mapped to their wire tag through the sorted tables;
          // names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoExpressionLimitFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoExpressionLimitFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag is invalid, so parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; pending unknown
              // fields are stored first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unrecognised tags are kept as unknown fields, in a builder seeded from those
              // already present.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // ReadBytes fills the field through ref, and its return value becomes the presence
              // flag; the two string cases below work the same way.
              result.hasExpCodeBuf = input.ReadBytes(ref result.expCodeBuf_);
              break;
            }
            case 18: {
              result.hasExpCode = input.ReadString(ref result.expCode_);
              break;
            }
            case 26: {
              result.hasExpCodeName = input.ReadString(ref result.expCodeName_);
              break;
            }
          }
        }

        // Stores the collected unknown fields at the normal end of input.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasExpCodeBuf {
        get { return result.hasExpCodeBuf; }
      }

      public pb::ByteString ExpCodeBuf {
        get { return result.ExpCodeBuf; }
        set { SetExpCodeBuf(value); }
      }

      /// <summary>
      /// A null value throws before the copy-on-write step, so a failed call leaves the builder
      /// unchanged.
      /// </summary>
      public Builder SetExpCodeBuf(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeBuf = true;
        result.expCodeBuf_ = value;
        return this;
      }

      /// <summary>
      /// Resets presence and restores ByteString.Empty, so the getter still never returns null.
      /// </summary>
      public Builder ClearExpCodeBuf() {
        PrepareBuilder();
        result.hasExpCodeBuf = false;
        result.expCodeBuf_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasExpCode {
        get { return result.hasExpCode; }
      }

      public string ExpCode {
        get { return result.ExpCode; }
        set { SetExpCode(value); }
      }

      /// <summary>
      /// Same null check as SetExpCodeBuf, then replaces ExpCode and marks it present.
      /// </summary>
      public Builder SetExpCode(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCode = true;
        result.expCode_ = value;
        return this;
      }

      /// <summary>
      /// Resets presence and restores the default string, so the getter still never returns null.
      /// </summary>
      public Builder ClearExpCode() {
        PrepareBuilder();
        result.hasExpCode = false;
        result.expCode_ = "";
        return this;
      }

      public bool HasExpCodeName {
        get { return result.hasExpCodeName; }
      }

      public string ExpCodeName {
        get { return result.ExpCodeName; }
        set { SetExpCodeName(value); }
      }

      /// <summary>
      /// Same null check and replacement as SetExpCode, applied to ExpCodeName.
      /// </summary>
      public Builder SetExpCodeName(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasExpCodeName = true;
        result.expCodeName_ = value;
        return this;
      }

      /// <summary>
      /// Same reset as ClearExpCode, applied to ExpCodeName.
      /// </summary>
      public Builder ClearExpCodeName() {
        PrepareBuilder();
        result.hasExpCodeName = false;
        result.expCodeName_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
