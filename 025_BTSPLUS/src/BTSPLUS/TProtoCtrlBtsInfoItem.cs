/*
 * Holds an immutable record of two fields, an unsigned Index (field 1) and a string SetValue
 * (field 2), and converts it to and from the protocol buffer wire format. The message itself is
 * read-only, and every change goes through the nested Builder. The Builder shares the empty
 * default instance, or a message handed to it, until its first write, and then copies into a
 * private instance. The ParseFrom overloads create a Builder, let its stream MergeFrom fill the
 * fields tag by tag, and return the built message. WriteTo and CalcSerializedSize visit the same
 * fields in field-number order, emit only fields whose presence flag is set, and append unknown
 * fields last.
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
  /// Message TProtoCtrlBtsInfoItem of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCtrlBtsInfoItem : pb::GeneratedMessage<TProtoCtrlBtsInfoItem, TProtoCtrlBtsInfoItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, read-only instance. New Builders point at it until their first write, and
    /// MergeFrom returns at once when handed it, since it has nothing to copy.
    /// </summary>
    private static readonly TProtoCtrlBtsInfoItem defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, because the name lookup in the stream MergeFrom uses
    /// Array.BinarySearch. Entry i pairs with entry i of the tag array, so the two arrays must
    /// always be reordered together.
    /// </summary>
    private static readonly string[] _tProtoCtrlBtsInfoItemFieldNames;

    /// <summary>
    /// Each wire tag is the field number shifted left three bits, plus the wire type. Index is (1
    /// &lt;&lt; 3) | 0 = 8, a varint. SetValue is (2 &lt;&lt; 3) | 2 = 18, a length-delimited
    /// string.
    /// </summary>
    private static readonly uint[] _tProtoCtrlBtsInfoItemFieldTags;

    static TProtoCtrlBtsInfoItem() {
      defaultInstance = new TProtoCtrlBtsInfoItem().MakeReadOnly();
      _tProtoCtrlBtsInfoItemFieldNames = new string[] { "Index", "SetValue",  };
      _tProtoCtrlBtsInfoItemFieldTags = new uint[] { 8, 18,  };
      // Reading StepInfo.Descriptor makes that type's static setup run, so the descriptor and
      // accessor table returned below exist before first use. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoCtrlBtsInfoItem() { }

    public static TProtoCtrlBtsInfoItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCtrlBtsInfoItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCtrlBtsInfoItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCtrlBtsInfoItem, TProtoCtrlBtsInfoItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCtrlBtsInfoItem__FieldAccessorTable; }
    }

    public const int IndexFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value, so a field deliberately set to 0 or to an
    /// empty string is still written.
    /// </summary>
    private bool hasIndex;

    private uint index_ = 0;

    public bool HasIndex {
      get { return hasIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint Index {
      get { return index_; }
    }

    public const int SetValueFieldNumber = 2;

    private bool hasSetValue;

    private string setValue_ = "";

    public bool HasSetValue {
      get { return hasSetValue; }
    }

    public string SetValue {
      get { return setValue_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written, so a later SerializedSize read
      // returns at once.
      CalcSerializedSize();
      string[] field_names = _tProtoCtrlBtsInfoItemFieldNames;
      if (hasIndex) {
        output.WriteUInt32(1, field_names[0], Index);
      }
      if (hasSetValue) {
        output.WriteString(2, field_names[1], SetValue);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed. A real size is never negative, so the sentinel cannot clash with
    /// a result.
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
    /// Adds the tag bytes plus the payload bytes of each set field, then caches the total. Example:
    /// Index = 300 costs 1 tag byte + 2 varint bytes = 3. SetValue = "abc" costs 1 tag byte + 1
    /// length byte + 3 bytes = 5. Together that is 8, plus any unknown fields.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Index);
      }
      if (hasSetValue) {
        size += pb::CodedOutputStream.ComputeStringSize(2, SetValue);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload starts a fresh Builder, merges the whole input, and returns the
    /// result of BuildParsed. The registry variants pass the ExtensionRegistry on to unknown-field
    /// handling.
    /// </summary>
    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms expect a length prefix, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static TProtoCtrlBtsInfoItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoCtrlBtsInfoItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// This message has no repeated fields, so there is nothing to freeze and the instance is
    /// returned as is.
    /// </summary>
    private TProtoCtrlBtsInfoItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoCtrlBtsInfoItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCtrlBtsInfoItem, TProtoCtrlBtsInfoItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Wraps cloneFrom without copying it. Because the read-only flag is set, the first change
      /// copies it, and cloneFrom itself is never altered.
      /// </summary>
      internal Builder(TProtoCtrlBtsInfoItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may also be reachable from outside this Builder: the default instance, a
      /// wrapped prototype, or a message already built. Every mutator consults it through
      /// PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoCtrlBtsInfoItem result;

      private TProtoCtrlBtsInfoItem PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCtrlBtsInfoItem original = result;
          result = new TProtoCtrlBtsInfoItem();
          // The flag must turn false before MergeFrom runs, because MergeFrom calls PrepareBuilder
          // again. With the flag still true, that inner call would copy again and recurse without
          // end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCtrlBtsInfoItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders, since each one copies before writing. A
      /// private result is copied into the new Builder so that later changes stay separate.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoCtrlBtsInfoItem.Descriptor; }
      }

      public override TProtoCtrlBtsInfoItem DefaultInstanceForType {
        get { return TProtoCtrlBtsInfoItem.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it read-only. Any later change on this Builder then copies first,
      /// so the returned message never changes afterwards.
      /// </summary>
      public override TProtoCtrlBtsInfoItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCtrlBtsInfoItem) {
          return MergeFrom((TProtoCtrlBtsInfoItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields whose presence flag is set on other, overwriting the values here.
      /// Fields unset on other leave this Builder's values alone, and unknown fields are combined.
      /// </summary>
      public override Builder MergeFrom(TProtoCtrlBtsInfoItem other) {
        if (other == TProtoCtrlBtsInfoItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasIndex) {
          Index = other.Index;
        }
        if (other.HasSetValue) {
          SetValue = other.SetValue;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream reports none left, storing each known field directly into
      /// result, which PrepareBuilder has already made private. The unknown-field builder is
      /// created only when the first unknown field appears.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag that comes with a name is matched against the sorted name table to recover
          // its wire tag. Names not in the table are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCtrlBtsInfoItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCtrlBtsInfoItemFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field tag, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes an enclosing group. Parsing of this message ends here,
              // after any collected unknown fields are saved.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag is kept as an unknown field. That includes a known field number
              // arriving with another wire type, such as field 1 sent as tag 10.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 stores the value and returns whether it read one, and that result
              // becomes the presence flag. If field 1 appears twice, the last value wins.
              result.hasIndex = input.ReadUInt32(ref result.index_);
              break;
            }
            case 18: {
              result.hasSetValue = input.ReadString(ref result.setValue_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIndex {
        get { return result.hasIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIndex(uint value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }

      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0;
        return this;
      }

      public bool HasSetValue {
        get { return result.hasSetValue; }
      }

      public string SetValue {
        get { return result.SetValue; }
        set { SetSetValue(value); }
      }

      /// <summary>
      /// Null is rejected before PrepareBuilder runs, so a failed call leaves the Builder
      /// unchanged. ClearSetValue is the way to unset the field.
      /// </summary>
      public Builder SetSetValue(string value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSetValue = true;
        result.setValue_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so HasSetValue is false and SetValue reads as an empty
      /// string again.
      /// </summary>
      public Builder ClearSetValue() {
        PrepareBuilder();
        result.hasSetValue = false;
        result.setValue_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
