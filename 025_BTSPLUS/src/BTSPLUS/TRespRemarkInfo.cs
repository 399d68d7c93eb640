/*
 * Wraps a single optional byte-string field, Guid (field 1, tag 10), for a remark-info reply, and
 * converts it to and from the protobuf binary format. The nested Builder edits a private result,
 * copies it before the first change whenever it is shared, and hands it out from BuildPartial.
 * Parsing fills the field from tag 10 and stores any other tag as an unknown field, which is
 * written back on output.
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
  /// Message TRespRemarkInfo of StartRemarkInfo.proto (BTSPLUS.StartRemarkInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TRespRemarkInfo : pb::GeneratedMessage<TRespRemarkInfo, TRespRemarkInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty reply, used as the builder's starting point and as the value MergeFrom skips by
    /// reference.
    /// </summary>
    private static readonly TRespRemarkInfo defaultInstance;

    /// <summary>
    /// A one-entry name table that still goes through Array.BinarySearch when a reader reports
    /// fields by name. More names would have to stay in ordinal order.
    /// </summary>
    private static readonly string[] _tRespRemarkInfoFieldNames;

    /// <summary>
    /// 10 is field 1 times 8 plus wire type 2 (length-delimited).
    /// </summary>
    private static readonly uint[] _tRespRemarkInfoFieldTags;

    static TRespRemarkInfo() {
      defaultInstance = new TRespRemarkInfo().MakeReadOnly();
      _tRespRemarkInfoFieldNames = new string[] { "Guid",  };
      _tRespRemarkInfoFieldTags = new uint[] { 10,  };
      // Accessing the StartRemarkInfo descriptor runs that class's static initializer before the
      // descriptor and accessor table below are needed. The comparison result is unused.
      object.ReferenceEquals(global::BTSPLUS.StartRemarkInfo.Descriptor, null);
    }

    private TRespRemarkInfo() { }

    public static TRespRemarkInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TRespRemarkInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TRespRemarkInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TRespRemarkInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TRespRemarkInfo, TRespRemarkInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StartRemarkInfo.internal__static_BTSPLUS_TRespRemarkInfo__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// The flag records whether Guid was set or read. An empty Guid with the flag set is still
    /// written.
    /// </summary>
    private bool hasGuid;

    /// <summary>
    /// Starts as the empty ByteString, never null.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    /// <summary>
    /// Guid is not checked, so every instance is initialized.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches the size before writing; the result of the call is not used here.
      CalcSerializedSize();
      string[] field_names = _tRespRemarkInfoFieldNames;
      if (hasGuid) {
        output.WriteBytes(1, field_names[0], Guid);
      }
      // Unknown fields from parsing follow Guid, so they survive a round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet.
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
    /// Counts the tag byte, the varint length and the bytes of Guid when present, plus the unknown
    /// fields, then caches the sum. A 16-byte Guid gives 1 + 1 + 16 = 18, and a set but empty one
    /// gives 1 + 1 + 0 = 2.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads merge the input into a new builder and return it through
    /// BuildParsed, keeping unknown tags.
    /// </summary>
    public static TRespRemarkInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TRespRemarkInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length first and then only that many bytes.
    /// </summary>
    public static TRespRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TRespRemarkInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged; the builder's read-only flag is what guards a built reply.
    /// </summary>
    private TRespRemarkInfo MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until it first changes it.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TRespRemarkInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TRespRemarkInfo, TRespRemarkInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts read-only on the default, so the first SetGuid copies rather than altering
      /// DefaultInstance.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TRespRemarkInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Set while result is shared. Cleared only inside PrepareBuilder, once a private copy
      /// exists.
      /// </summary>
      private bool resultIsReadOnly;

      private TRespRemarkInfo result;

      /// <summary>
      /// Copies a shared result into a new instance through MergeFrom. The flag is cleared before
      /// the merge, since MergeFrom calls PrepareBuilder again.
      /// </summary>
      private TRespRemarkInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TRespRemarkInfo original = result;
          result = new TRespRemarkInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TRespRemarkInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the default without touching the old result, which a built reply may still
      /// use.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared with the clone as well; a private one is copied so the two
      /// builders stay apart.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TRespRemarkInfo.Descriptor; }
      }

      public override TRespRemarkInfo DefaultInstanceForType {
        get { return TRespRemarkInfo.DefaultInstance; }
      }

      /// <summary>
      /// Returns the result and marks it shared, so later changes on this builder work on a copy.
      /// </summary>
      public override TRespRemarkInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types are merged by the base class through descriptors.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TRespRemarkInfo) {
          return MergeFrom((TRespRemarkInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TRespRemarkInfo other) {
        // The empty default has nothing to merge, so no copy is made.
        if (other == TRespRemarkInfo.DefaultInstance) return this;
        PrepareBuilder();
        // A Guid present in other replaces the one here; an absent one leaves it as is.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created on the first unknown tag from the unknown fields already held, so none are lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that name fields give tag 0 with a name. The name is turned into its tag, and
          // a name not in the table is kept as unknown.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tRespRemarkInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tRespRemarkInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 without a name is invalid and aborts parsing.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag finishes this message when it sits inside another as a group. The
              // unknown fields are saved before returning.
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
              // ReadBytes reads a varint length and that many bytes and returns whether it read
              // them, which becomes the flag. A later tag 10 replaces an earlier Guid.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
          }
        }

        // Input exhausted: unknown fields are stored, as on the end-group path.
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
      /// Null is refused; ClearGuid is the way to drop the field. An empty value still counts as
      /// set.
      /// </summary>
      public Builder SetGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      /// <summary>
      /// Resets the flag and restores Empty, so tag 10 is no longer written.
      /// </summary>
      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        result.guid_ = pb::ByteString.Empty;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
