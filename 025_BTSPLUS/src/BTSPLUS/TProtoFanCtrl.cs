/*
 * Holds an immutable message of two unsigned values, OpenTime (field 1) and CloseTime (field 2),
 * each paired with a presence flag, and converts it to and from the protocol buffers wire format.
 * Callers get instances either from the static ParseFrom methods or by filling the nested Builder.
 * The Builder edits a private instance copy-on-write and hands it out through BuildPartial.
 * WriteTo and SerializedSize share one cached byte count. Parsing writes straight into the private
 * fields, and tags it does not recognise are kept in UnknownFields and written back unchanged.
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
  /// Message TProtoFanCtrl of GlobalPrt.proto (BTSPLUS.GlobalPrt), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoFanCtrl : pb::GeneratedMessage<TProtoFanCtrl, TProtoFanCtrl.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no field set. Builders start from it, and MergeFrom treats it as a
    /// source with nothing to merge.
    /// </summary>
    private static readonly TProtoFanCtrl defaultInstance;

    /// <summary>
    /// Field names in ordinal sorted order, so Array.BinarySearch in the builder's parse loop can
    /// find them. Each entry lines up with the tag at the same index in _tProtoFanCtrlFieldTags.
    /// </summary>
    private static readonly string[] _tProtoFanCtrlFieldNames;

    /// <summary>
    /// Wire tags are the field number shifted left three bits plus the wire type. 8 is field 1 and
    /// 16 is field 2, both varints (wire type 0).
    /// </summary>
    private static readonly uint[] _tProtoFanCtrlFieldTags;

    static TProtoFanCtrl() {
      defaultInstance = new TProtoFanCtrl().MakeReadOnly();
      // Reordering these names without moving the tags below breaks name lookup, because a name's
      // index selects its tag.
      _tProtoFanCtrlFieldNames = new string[] { "CloseTime", "OpenTime",  };
      _tProtoFanCtrlFieldTags = new uint[] { 16, 8,  };
      // Reading the containing class's Descriptor property forces that class's static
      // initialisation to run before this type is used. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.GlobalPrt.Descriptor, null);
    }

    private TProtoFanCtrl() { }

    public static TProtoFanCtrl DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoFanCtrl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoFanCtrl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TProtoFanCtrl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoFanCtrl, TProtoFanCtrl.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TProtoFanCtrl__FieldAccessorTable; }
    }

    public const int OpenTimeFieldNumber = 1;

    /// <summary>
    /// Presence flag. A field whose flag is false is neither written nor merged, even though its
    /// value reads as 0.
    /// </summary>
    private bool hasOpenTime;

    private uint openTime_ = 0;

    public bool HasOpenTime {
      get { return hasOpenTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint OpenTime {
      get { return openTime_; }
    }

    public const int CloseTimeFieldNumber = 2;

    private bool hasCloseTime;

    private uint closeTime_ = 0;

    public bool HasCloseTime {
      get { return hasCloseTime; }
    }

    [global::System.CLSCompliant(false)]
    public uint CloseTime {
      get { return closeTime_; }
    }

    public override bool IsInitialized {
      get {
        // Always true because the message has no required fields, so nothing can be reported
        // missing.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computing the size first fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      string[] field_names = _tProtoFanCtrlFieldNames;
      if (hasOpenTime) {
        // The names array is sorted, so "OpenTime" sits at index 1. Fields are still written in
        // field-number order.
        output.WriteUInt32(1, field_names[1], OpenTime);
      }
      if (hasCloseTime) {
        output.WriteUInt32(2, field_names[0], CloseTime);
      }
      // Unknown fields gathered while parsing go out after the known ones, so a message read and
      // written again keeps data this type does not recognise.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet. Once set, the cached value is returned without
    /// looking at the fields again.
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
      if (hasOpenTime) {
        // One tag byte plus the varint bytes. OpenTime = 300 costs 1 + 2 = 3 bytes, and OpenTime =
        // 0 costs 1 + 1 = 2.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, OpenTime);
      }
      if (hasCloseTime) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CloseTime);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoFanCtrl ParseFrom(pb::ByteString data) {
      // Every overload starts from an empty builder, merges the input into it and turns it into
      // the message with BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoFanCtrl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoFanCtrl ParseDelimitedFrom(global::System.IO.Stream input) {
      // The delimited form reads a varint length prefix first, so several messages can follow one
      // another on one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoFanCtrl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the instance unchanged. Read-only state is tracked by the builder's resultIsReadOnly
    /// flag, not by the message.
    /// </summary>
    private TProtoFanCtrl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoFanCtrl prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoFanCtrl, TProtoFanCtrl.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// A new builder shares the default instance and marks it read-only, so nothing is copied
      /// until the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares the prototype without copying. PrepareBuilder copies it on the first change, so the
      /// prototype is never modified.
      /// </summary>
      internal Builder(TProtoFanCtrl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TProtoFanCtrl result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: a shared result is replaced by a fresh
      /// message, and the old values are merged into it. resultIsReadOnly is cleared before
      /// MergeFrom runs, so the PrepareBuilder call inside MergeFrom returns at once instead of
      /// recursing.
      /// </summary>
      private TProtoFanCtrl PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoFanCtrl original = result;
          result = new TProtoFanCtrl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoFanCtrl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A private one is copied by merging it into a
      /// fresh builder, so the two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoFanCtrl.Descriptor; }
      }

      public override TProtoFanCtrl DefaultInstanceForType {
        get { return TProtoFanCtrl.DefaultInstance; }
      }

      /// <summary>
      /// Marks the result shared before returning it. The next change on this builder then copies
      /// it, so the returned message stays as it was.
      /// </summary>
      public override TProtoFanCtrl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoFanCtrl) {
          return MergeFrom((TProtoFanCtrl) other);
        } else {
          // Other message types go through the library's generic merge.
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoFanCtrl other) {
        // Merging the empty default instance changes nothing, and returning early avoids forcing a
        // copy.
        if (other == TProtoFanCtrl.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder. Fields unset there keep their current
        // values.
        if (other.HasOpenTime) {
          OpenTime = other.OpenTime;
        }
        if (other.HasCloseTime) {
          CloseTime = other.CloseTime;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Parsing writes straight into result's private fields, so the copy must happen first.
        PrepareBuilder();
        // Created only when the first unrecognised field appears, and seeded with any unknown
        // fields already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them arrives as tag 0 with a name. A
          // matching name is turned into its tag; an unmatched name is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoFanCtrlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoFanCtrlFieldTags[field_ordinal];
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
              // A real tag of 0 is never valid, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group. Unknown fields
              // gathered so far are committed before returning.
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
              // ReadUInt32 fills the field, and its return value becomes the presence flag. A
              // later occurrence of the same tag overwrites the earlier value.
              result.hasOpenTime = input.ReadUInt32(ref result.openTime_);
              break;
            }
            case 16: {
              result.hasCloseTime = input.ReadUInt32(ref result.closeTime_);
              break;
            }
          }
        }

        // The input ended normally, so any collected unknown fields are committed here.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasOpenTime {
        get { return result.hasOpenTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint OpenTime {
        get { return result.OpenTime; }
        set { SetOpenTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOpenTime(uint value) {
        PrepareBuilder();
        result.hasOpenTime = true;
        result.openTime_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so the field is no longer written or merged.
      /// </summary>
      public Builder ClearOpenTime() {
        PrepareBuilder();
        result.hasOpenTime = false;
        result.openTime_ = 0;
        return this;
      }

      public bool HasCloseTime {
        get { return result.hasCloseTime; }
      }

      [global::System.CLSCompliant(false)]
      public uint CloseTime {
        get { return result.CloseTime; }
        set { SetCloseTime(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCloseTime(uint value) {
        PrepareBuilder();
        result.hasCloseTime = true;
        result.closeTime_ = value;
        return this;
      }

      public Builder ClearCloseTime() {
        PrepareBuilder();
        result.hasCloseTime = false;
        result.closeTime_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
