/*
 * Holds a one-field immutable protocol-buffer message carrying an optional unsigned ChNo, with a
 * presence flag that tells unset from zero. Its Builder shares the frozen default or a prototype
 * until the first change, copies it then, and freezes it again in BuildPartial. ParseFrom and
 * ParseDelimitedFrom feed input through Builder.MergeFrom, which maps tag 8 to ChNo and keeps any
 * other field as an unknown field. WriteTo writes ChNo only when set, followed by those unknown
 * fields, after CalcSerializedSize has cached the size.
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
  /// Message TPacketReserveGet of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketReserveGet : pb::GeneratedMessage<TPacketReserveGet, TPacketReserveGet.Builder>, ProtoInterface {
    private static readonly TPacketReserveGet defaultInstance;

    /// <summary>
    /// Single-entry name array, sorted by default, used for the BinarySearch in MergeFrom when
    /// input names fields instead of numbering them.
    /// </summary>
    private static readonly string[] _tPacketReserveGetFieldNames;

    /// <summary>
    /// Tag for ChNo: field 1 shifted left three bits with varint wire type 0, so (1 &lt;&lt; 3) | 0
    /// = 8.
    /// </summary>
    private static readonly uint[] _tPacketReserveGetFieldTags;

    static TPacketReserveGet() {
      defaultInstance = new TPacketReserveGet().MakeReadOnly();
      _tPacketReserveGetFieldNames = new string[] { "ChNo",  };
      _tPacketReserveGetFieldTags = new uint[] { 8,  };
      // Reading PlusCmd.Descriptor runs that class's static initialization, which the Descriptor
      // and accessor-table properties below depend on.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketReserveGet() { }

    public static TPacketReserveGet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketReserveGet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketReserveGet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketReserveGet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketReserveGet, TPacketReserveGet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketReserveGet__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    private bool hasChNo;

    /// <summary>
    /// Zero while unset; HasChNo tells a stored zero from absence.
    /// </summary>
    private uint chNo_ = 0;

    public bool HasChNo {
      get { return hasChNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint ChNo {
      get { return chNo_; }
    }

    /// <summary>
    /// Always true, because no field has to be present.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes ChNo whenever its flag is set, even when the value is 0, then the unknown fields kept
    /// from parsing.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketReserveGetFieldNames;
      if (hasChNo) {
        output.WriteUInt32(1, field_names[0], ChNo);
      }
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
    /// Example: ChNo = 5 costs 1 tag byte + 1 varint byte = 2; ChNo = 300 needs a 2-byte varint,
    /// giving 3; an unset ChNo with no unknown fields gives 0. The result is cached for later
    /// calls.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasChNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, ChNo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TPacketReserveGet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketReserveGet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveGet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketReserveGet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing to freeze, as the message has no repeated field; returns the same object.
    /// </summary>
    private TPacketReserveGet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketReserveGet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketReserveGet, TPacketReserveGet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketReserveGet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private TPacketReserveGet result;

      /// <summary>
      /// Copy-on-write: a shared result is replaced by a new message into which the old one is
      /// merged. The flag is cleared before MergeFrom, so that method's own PrepareBuilder call
      /// does nothing.
      /// </summary>
      private TPacketReserveGet PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketReserveGet original = result;
          result = new TPacketReserveGet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketReserveGet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared by the clone as well; a private one is copied, so two
      /// builders never edit one instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketReserveGet.Descriptor; }
      }

      public override TPacketReserveGet DefaultInstanceForType {
        get { return TPacketReserveGet.DefaultInstance; }
      }

      /// <summary>
      /// Marks the working instance read-only and returns it, so later edits on this builder start
      /// a new copy.
      /// </summary>
      public override TPacketReserveGet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketReserveGet) {
          return MergeFrom((TPacketReserveGet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies ChNo only when other has it set, so an unset ChNo in other keeps this builder's
      /// value; unknown fields are merged too.
      /// </summary>
      public override Builder MergeFrom(TPacketReserveGet other) {
        if (other == TPacketReserveGet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasChNo) {
          ChNo = other.ChNo;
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
          // A field given by name arrives as tag 0 with that name; "ChNo" maps to tag 8, and any
          // other name is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketReserveGetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketReserveGetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a name is not a valid field, so parsing fails.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested as a group, after attaching
              // any unknown fields gathered so far.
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
            // Tag 8 is field 1 as a varint; a repeated occurrence overwrites the earlier one, so
            // the last ChNo read wins.
            case 8: {
              result.hasChNo = input.ReadUInt32(ref result.chNo_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasChNo {
        get { return result.hasChNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint ChNo {
        get { return result.ChNo; }
        set { SetChNo(value); }
      }

      /// <summary>
      /// Any value, 0 included, marks ChNo present and so gets written.
      /// </summary>
      [global::System.CLSCompliant(false)]
      public Builder SetChNo(uint value) {
        PrepareBuilder();
        result.hasChNo = true;
        result.chNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets both value and flag, so ChNo is left out of output.
      /// </summary>
      public Builder ClearChNo() {
        PrepareBuilder();
        result.hasChNo = false;
        result.chNo_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
