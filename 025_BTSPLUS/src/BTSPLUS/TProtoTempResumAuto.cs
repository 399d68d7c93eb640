/*
 * Holds one TProtoTempResumAuto message with two optional sub-message fields, lowTemp and upTemp,
 * each a google.protobuf.FloatValue paired with a has-flag. The nested Builder shares a finished
 * message until its first change and then copies it, so messages returned by BuildPartial keep
 * their values. Serialization writes each present field as a length-delimited sub-message and
 * caches the byte count. When a field already holds a value, parsing and MergeFrom combine
 * sub-messages rather than replace them. Unrecognized tags are kept as unknown fields.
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
  /// Message TProtoTempResumAuto of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoTempResumAuto : pb::GeneratedMessage<TProtoTempResumAuto, TProtoTempResumAuto.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with both references null; the getters turn null into
    /// FloatValue.DefaultInstance.
    /// </summary>
    private static readonly TProtoTempResumAuto defaultInstance;

    /// <summary>
    /// Must stay in ordinal sort order for the binary search in MergeFrom; lowTemp sorts before
    /// upTemp, matching the tag order.
    /// </summary>
    private static readonly string[] _tProtoTempResumAutoFieldNames;

    private static readonly uint[] _tProtoTempResumAutoFieldTags;

    static TProtoTempResumAuto() {
      defaultInstance = new TProtoTempResumAuto().MakeReadOnly();
      _tProtoTempResumAutoFieldNames = new string[] { "lowTemp", "upTemp",  };
      // Both fields are length-delimited (wire type 2): field 1 gives 1 × 8 + 2 = 10 and field 2
      // gives 2 × 8 + 2 = 18.
      _tProtoTempResumAutoFieldTags = new uint[] { 10, 18,  };
      // Reading StepInfo.Descriptor forces StepInfo's type initializer to run before this type is
      // used; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoTempResumAuto() { }

    public static TProtoTempResumAuto DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoTempResumAuto DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoTempResumAuto ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTempResumAuto__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoTempResumAuto, TProtoTempResumAuto.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoTempResumAuto__FieldAccessorTable; }
    }

    public const int LowTempFieldNumber = 1;

    private bool hasLowTemp;

    /// <summary>
    /// Null until set, and the getter never returns null, so HasLowTemp rather than a null check
    /// tells whether the field is present.
    /// </summary>
    private global::google.protobuf.FloatValue lowTemp_;

    public bool HasLowTemp {
      get { return hasLowTemp; }
    }

    public global::google.protobuf.FloatValue LowTemp {
      get { return lowTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int UpTempFieldNumber = 2;

    private bool hasUpTemp;

    private global::google.protobuf.FloatValue upTemp_;

    public bool HasUpTemp {
      get { return hasUpTemp; }
    }

    public global::google.protobuf.FloatValue UpTemp {
      get { return upTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Always true; neither sub-message is checked, so a message with no fields counts as complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Each present field goes out as tag, length and the FloatValue's own bytes, lowTemp first,
    /// followed by kept unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoTempResumAutoFieldNames;
      if (hasLowTemp) {
        output.WriteMessage(1, field_names[0], LowTemp);
      }
      if (hasUpTemp) {
        output.WriteMessage(2, field_names[1], UpTemp);
      }
      UnknownFields.WriteTo(output);
    }

    private int memoizedSerializedSize = -1;

    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// ComputeMessageSize counts the tag, the length prefix and the sub-message size. The total is
    /// cached in memoizedSerializedSize, where -1 means not yet computed.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLowTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, LowTemp);
      }
      if (hasUpTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, UpTemp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoTempResumAuto ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoTempResumAuto ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoTempResumAuto ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    private TProtoTempResumAuto MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoTempResumAuto prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoTempResumAuto, TProtoTempResumAuto.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing DefaultInstance; the first mutating call copies it before writing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoTempResumAuto cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoTempResumAuto result;

      /// <summary>
      /// If result is shared, it is replaced with a new instance and the old values are merged in.
      /// The flag is cleared first so that MergeFrom's nested PrepareBuilder does nothing. The
      /// FloatValue references are stored into the new instance as they are.
      /// </summary>
      private TProtoTempResumAuto PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoTempResumAuto original = result;
          result = new TProtoTempResumAuto();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoTempResumAuto MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again, while a result still being changed is copied so the
      /// two builders stay independent.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoTempResumAuto.Descriptor; }
      }

      public override TProtoTempResumAuto DefaultInstanceForType {
        get { return TProtoTempResumAuto.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared, so a later change on this builder copies it first and the returned
      /// message is left as it is.
      /// </summary>
      public override TProtoTempResumAuto BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoTempResumAuto) {
          return MergeFrom((TProtoTempResumAuto) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Present fields are merged through MergeLowTemp and MergeUpTemp, so an existing FloatValue
      /// here is combined with the incoming one rather than dropped.
      /// </summary>
      public override Builder MergeFrom(TProtoTempResumAuto other) {
        if (other == TProtoTempResumAuto.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLowTemp) {
          MergeLowTemp(other.LowTemp);
        }
        if (other.HasUpTemp) {
          MergeUpTemp(other.UpTemp);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends. Unknown tags and names go into a lazily created
      /// unknown-field builder seeded from the fields already kept.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoTempResumAutoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoTempResumAutoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 never names a valid field, so the input is rejected.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group; pending unknown
              // fields are saved before returning.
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
            case 10: {
              // A repeated occurrence of field 1 is merged into the value already read. The
              // existing FloatValue seeds the sub-builder, the new bytes are read on top, and the
              // combined result goes through the LowTemp setter, which also sets the has-flag.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasLowTemp) {
                subBuilder.MergeFrom(LowTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              LowTemp = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // Same merge-on-repeat handling as field 1, applied to upTemp.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasUpTemp) {
                subBuilder.MergeFrom(UpTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              UpTemp = subBuilder.BuildPartial();
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLowTemp {
        get { return result.hasLowTemp; }
      }

      public global::google.protobuf.FloatValue LowTemp {
        get { return result.LowTemp; }
        set { SetLowTemp(value); }
      }

      /// <summary>
      /// Rejects null; ClearLowTemp is the way to unset the field.
      /// </summary>
      public Builder SetLowTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasLowTemp = true;
        result.lowTemp_ = value;
        return this;
      }

      /// <summary>
      /// Stores the result of builderForValue.Build() taken at this moment and marks the field
      /// present.
      /// </summary>
      public Builder SetLowTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasLowTemp = true;
        result.lowTemp_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a present, non-default value is already stored, the two FloatValues are combined
      /// through a FloatValue builder; otherwise the incoming value is stored as it is. The field
      /// is marked present either way.
      /// </summary>
      public Builder MergeLowTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasLowTemp &&
            result.lowTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.lowTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.lowTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.lowTemp_ = value;
        }
        result.hasLowTemp = true;
        return this;
      }

      /// <summary>
      /// Sets the reference back to null, so LowTemp again reads as FloatValue.DefaultInstance and
      /// the field is skipped on output.
      /// </summary>
      public Builder ClearLowTemp() {
        PrepareBuilder();
        result.hasLowTemp = false;
        result.lowTemp_ = null;
        return this;
      }

      public bool HasUpTemp {
        get { return result.hasUpTemp; }
      }

      public global::google.protobuf.FloatValue UpTemp {
        get { return result.UpTemp; }
        set { SetUpTemp(value); }
      }

      public Builder SetUpTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasUpTemp = true;
        result.upTemp_ = value;
        return this;
      }

      public Builder SetUpTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasUpTemp = true;
        result.upTemp_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same rules as MergeLowTemp, applied to upTemp.
      /// </summary>
      public Builder MergeUpTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasUpTemp &&
            result.upTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.upTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.upTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.upTemp_ = value;
        }
        result.hasUpTemp = true;
        return this;
      }

      /// <summary>
      /// Sets the reference back to null, so UpTemp reads as FloatValue.DefaultInstance and WriteTo
      /// no longer emits field 2.
      /// </summary>
      public Builder ClearUpTemp() {
        PrepareBuilder();
        result.hasUpTemp = false;
        result.upTemp_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
