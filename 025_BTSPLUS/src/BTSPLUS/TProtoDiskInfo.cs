/*
 * Reports two unsigned 64-bit counts, TotalDisk and UsedDisk, as an immutable Protocol Buffers
 * message of RtData, and converts it to and from the binary wire format. Changes are made only
 * through the nested Builder. The Builder shares a read-only message until the first write and
 * then copies it, so the default instance and messages already returned stay unchanged. ParseFrom
 * sends input through Builder.MergeFrom, which reads tags into the builder's private result and
 * keeps unrecognised data. WriteTo computes the size, then writes each set field in field-number
 * order and finally the kept unknown fields.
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
  /// Message TProtoDiskInfo of RtData.proto (BTSPLUS.RtData), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoDiskInfo : pb::GeneratedMessage<TProtoDiskInfo, TProtoDiskInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message; builders begin from it, and MergeFrom returns at once when handed it,
    /// since it carries no set fields.
    /// </summary>
    private static readonly TProtoDiskInfo defaultInstance;

    /// <summary>
    /// Sorted ordinally so MergeFrom can binary-search a field name; each name lines up with the
    /// tag at the same index of _tProtoDiskInfoFieldTags.
    /// </summary>
    private static readonly string[] _tProtoDiskInfoFieldNames;

    private static readonly uint[] _tProtoDiskInfoFieldTags;

    static TProtoDiskInfo() {
      defaultInstance = new TProtoDiskInfo().MakeReadOnly();
      _tProtoDiskInfoFieldNames = new string[] { "TotalDisk", "UsedDisk",  };
      // Both fields are varints (wire type 0), so the tags are the field numbers times eight:
      // TotalDisk 1→8, UsedDisk 2→16.
      _tProtoDiskInfoFieldTags = new uint[] { 8, 16,  };
      // The result is unused; reading RtData.Descriptor forces RtData's type initialization, so
      // the descriptor and accessor table used here are ready.
      object.ReferenceEquals(global::BTSPLUS.RtData.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from DefaultInstance, ParseFrom or a Builder.
    /// </summary>
    private TProtoDiskInfo() { }

    public static TProtoDiskInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoDiskInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoDiskInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoDiskInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoDiskInfo, TProtoDiskInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.RtData.internal__static_BTSPLUS_TProtoDiskInfo__FieldAccessorTable; }
    }

    public const int TotalDiskFieldNumber = 1;

    /// <summary>
    /// Presence is tracked separately, so a TotalDisk set to 0 is written, while an unset one (also
    /// 0) is not.
    /// </summary>
    private bool hasTotalDisk;

    private ulong totalDisk_ = 0UL;

    public bool HasTotalDisk {
      get { return hasTotalDisk; }
    }

    /// <summary>
    /// ulong is not a CLS type, hence the attribute on this and the other ulong members.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public ulong TotalDisk {
      get { return totalDisk_; }
    }

    public const int UsedDiskFieldNumber = 2;

    private bool hasUsedDisk;

    private ulong usedDisk_ = 0UL;

    public bool HasUsedDisk {
      get { return hasUsedDisk; }
    }

    [global::System.CLSCompliant(false)]
    public ulong UsedDisk {
      get { return usedDisk_; }
    }

    /// <summary>
    /// Always true because neither field is required; a message with none set is still complete.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The size is filled in first. Each field is written only when its has-flag is set, TotalDisk
    /// before UsedDisk, and unknown fields kept from parsing follow.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoDiskInfoFieldNames;
      if (hasTotalDisk) {
        output.WriteUInt64(1, field_names[0], TotalDisk);
      }
      if (hasUsedDisk) {
        output.WriteUInt64(2, field_names[1], UsedDisk);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed"; any real size is zero or more, and the first result is cached.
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
    /// Adds tag-plus-varint bytes for each set field and the unknown fields. Example: TotalDisk =
    /// 2^40 has 41 significant bits, so it needs 6 varint bytes plus 1 tag byte (7); UsedDisk set
    /// to 0 needs 2; the total is 9. A field at ulong's maximum takes 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasTotalDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(1, TotalDisk);
      }
      if (hasUsedDisk) {
        size += pb::CodedOutputStream.ComputeUInt64Size(2, UsedDisk);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads create a fresh builder, merge the input and return the result of
    /// BuildParsed; a given registry reaches ParseUnknownField through MergeFrom.
    /// </summary>
    public static TProtoDiskInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoDiskInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then only that many bytes, so consecutive messages can be
    /// read from one stream.
    /// </summary>
    public static TProtoDiskInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoDiskInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance: two ulong fields need no freezing, and the builder's
    /// resultIsReadOnly flag tracks read-only status.
    /// </summary>
    private TProtoDiskInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoDiskInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoDiskInfo, TProtoDiskInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Begins by sharing the default instance; a copy is made only at the first change.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Serves ToBuilder and CreateBuilder(prototype); the prototype stays shared until something
      /// is changed.
      /// </summary>
      internal Builder(TProtoDiskInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be referenced outside this builder (the default instance, a
      /// prototype, or a message from BuildPartial), so it must be copied before any write.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoDiskInfo result;

      /// <summary>
      /// Every mutator calls this first. A shared result is swapped for a new empty message that
      /// receives the old message's set fields through MergeFrom; from then on this builder owns
      /// result.
      /// </summary>
      private TProtoDiskInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoDiskInfo original = result;
          result = new TProtoDiskInfo();
          // Cleared before MergeFrom because MergeFrom's setters call PrepareBuilder again;
          // leaving the flag set would make each call begin another copy, without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoDiskInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instance, dropping all values and unknown fields without
      /// copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well. A private one is copied through
      /// MergeFrom so later changes stay in one builder.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoDiskInfo.Descriptor; }
      }

      public override TProtoDiskInfo DefaultInstanceForType {
        get { return TProtoDiskInfo.DefaultInstance; }
      }

      /// <summary>
      /// Flags result as shared before returning it, so a later setter copies first and the
      /// returned message keeps its values.
      /// </summary>
      public override TProtoDiskInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoDiskInfo) {
          return MergeFrom((TProtoDiskInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoDiskInfo other) {
        // Reference check against the empty default instance, which has nothing to merge;
        // returning early also avoids a needless copy.
        if (other == TProtoDiskInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields present in other overwrite this builder's values. Nothing here or in the
        // setters compares UsedDisk with TotalDisk, so any pair of values is accepted.
        if (other.HasTotalDisk) {
          TotalDisk = other.TotalDisk;
        }
        if (other.HasUsedDisk) {
          UsedDisk = other.UsedDisk;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears, storing recognised fields
      /// straight into result's private fields; a field that appears twice keeps its last value.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when an unrecognised field first appears, starting from the unknown fields
        // already held.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Tag 0 with a name means fields arrive by name. The name is looked up in the sorted
          // table, e.g. "UsedDisk" at index 1 becomes tag 16; an unknown name is stored as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoDiskInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoDiskInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is invalid, so parsing throws.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group nested in another
              // message; collected unknown fields are saved first.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other tag is kept and later written back by WriteTo, including a known number
              // with the wrong wire type, such as 9 (field 1 as fixed64).
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The read returns whether a value was read, and that becomes the has-flag.
              result.hasTotalDisk = input.ReadUInt64(ref result.totalDisk_);
              break;
            }
            case 16: {
              result.hasUsedDisk = input.ReadUInt64(ref result.usedDisk_);
              break;
            }
          }
        }

        // Saves collected unknown fields when the input runs out normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly, so reading never forces a copy.
      /// </summary>
      public bool HasTotalDisk {
        get { return result.hasTotalDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong TotalDisk {
        get { return result.TotalDisk; }
        set { SetTotalDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTotalDisk(ulong value) {
        PrepareBuilder();
        result.hasTotalDisk = true;
        result.totalDisk_ = value;
        return this;
      }

      /// <summary>
      /// Sets the value back to 0 and marks it absent, so it is no longer serialized.
      /// </summary>
      public Builder ClearTotalDisk() {
        PrepareBuilder();
        result.hasTotalDisk = false;
        result.totalDisk_ = 0UL;
        return this;
      }

      public bool HasUsedDisk {
        get { return result.hasUsedDisk; }
      }

      [global::System.CLSCompliant(false)]
      public ulong UsedDisk {
        get { return result.UsedDisk; }
        set { SetUsedDisk(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetUsedDisk(ulong value) {
        PrepareBuilder();
        result.hasUsedDisk = true;
        result.usedDisk_ = value;
        return this;
      }

      /// <summary>
      /// After clearing, UsedDisk reads 0 just as an explicit 0 would; only HasUsedDisk tells them
      /// apart, and only a set field is written.
      /// </summary>
      public Builder ClearUsedDisk() {
        PrepareBuilder();
        result.hasUsedDisk = false;
        result.usedDisk_ = 0UL;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
