/*
 * Holds a response with one optional unsigned field, Status, and converts it to and from the
 * protocol buffer wire format through the Google.ProtocolBuffers runtime. A built instance never
 * changes; the nested Builder copies the shared instance on its first change and freezes the copy
 * again in BuildPartial. The ParseFrom overloads run Builder.MergeFrom, which maps tag 8 to Status
 * and keeps any other tag as an unknown field. WriteTo writes Status, then the unknown fields.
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
  /// Message TRespUpdateDevStatus of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespUpdateDevStatus : pb::GeneratedMessage<TRespUpdateDevStatus, TRespUpdateDevStatus.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance that builders start from.
    /// </summary>
    private static readonly TRespUpdateDevStatus defaultInstance;

    private static readonly string[] _tRespUpdateDevStatusFieldNames;

    /// <summary>
    /// The one tag is 1&lt;&lt;3|0 = 8: field 1 with varint wire type.
    /// </summary>
    private static readonly uint[] _tRespUpdateDevStatusFieldTags;

    static TRespUpdateDevStatus() {
      defaultInstance = new TRespUpdateDevStatus().MakeReadOnly();
      _tRespUpdateDevStatusFieldNames = new string[] { "Status",  };
      _tRespUpdateDevStatusFieldTags = new uint[] { 8,  };
      // Reading the holder's Descriptor runs PlusCmd's static initialization so the descriptor and
      // accessor table exist. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TRespUpdateDevStatus() { }

    public static TRespUpdateDevStatus DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespUpdateDevStatus DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespUpdateDevStatus ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespUpdateDevStatus__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespUpdateDevStatus, TRespUpdateDevStatus.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TRespUpdateDevStatus__FieldAccessorTable; }
    }

    public const int StatusFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value, so Status explicitly set to 0 is still written.
    /// </summary>
    private bool hasStatus;

    private uint status_ = 0;

    public bool HasStatus {
      get { return hasStatus; }
    }

    [global::System.CLSCompliant(false)]
    public uint Status {
      get { return status_; }
    }

    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the memoized size first, then writes Status only if present, followed by unknown
    /// fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tRespUpdateDevStatusFieldNames;
      if (hasStatus) {
        output.WriteUInt32(1, field_names[0], Status);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the value is reused.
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
    /// One tag byte plus the varint value, plus unknown fields. For example, Status = 5 gives 2
    /// bytes and Status = 200 gives 3, since 200 needs two varint bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStatus) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Status);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TRespUpdateDevStatus ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes.
    /// </summary>
    public static TRespUpdateDevStatus ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespUpdateDevStatus ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// This message holds no lists, so there is nothing to freeze.
    /// </summary>
    private TRespUpdateDevStatus MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespUpdateDevStatus prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespUpdateDevStatus, TRespUpdateDevStatus.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespUpdateDevStatus cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default instance, a prototype or a built message, so
      /// the next change must copy it first.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespUpdateDevStatus result;

      /// <summary>
      /// Copies before the first change. The flag is cleared before MergeFrom, because MergeFrom
      /// calls back into this method and would otherwise recurse without end.
      /// </summary>
      private TRespUpdateDevStatus PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespUpdateDevStatus original = result;
          result = new TRespUpdateDevStatus();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespUpdateDevStatus MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared again; one still being edited is copied so the two builders stay
      /// independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespUpdateDevStatus.Descriptor; }
      }

      public override TRespUpdateDevStatus DefaultInstanceForType {
        get { return TRespUpdateDevStatus.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns result and sets the flag, so later changes copy instead of altering
      /// the returned message.
      /// </summary>
      public override TRespUpdateDevStatus BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespUpdateDevStatus) {
          return MergeFrom((TRespUpdateDevStatus) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// A present Status in other overwrites ours, and its unknown fields are merged in.
      /// </summary>
      public override Builder MergeFrom(TRespUpdateDevStatus other) {
        if (other == TRespUpdateDevStatus.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasStatus) {
          Status = other.Status;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name is mapped through the name table. An unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespUpdateDevStatusFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespUpdateDevStatusFieldTags[field_ordinal];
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
              // An end-group tag ends this message when it is read as a group, after saving the
              // unknown fields.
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
              // ReadUInt32's return value becomes the presence flag, and a later occurrence of tag
              // 8 overwrites an earlier one.
              result.hasStatus = input.ReadUInt32(ref result.status_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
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

      /// <summary>
      /// Any value, 0 included, marks Status present.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetStatus(uint value) {
        PrepareBuilder();
        result.hasStatus = true;
        result.status_ = value;
        return this;
      }

      /// <summary>
      /// Resets Status to absent and to 0.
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
