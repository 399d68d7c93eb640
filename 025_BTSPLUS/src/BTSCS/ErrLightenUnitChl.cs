/*
 * Defines a message with two required fields, an int32 ErrorUnitID as field 1 and an int64
 * ErrorChannelID as field 2, which is never altered once built and is made through its nested
 * Builder. Reading goes ParseFrom, then a fresh Builder, then MergeFrom reading tag by tag, then
 * BuildParsed. Writing goes WriteTo, which fills the cached size and then emits the set fields and
 * any unknown fields. One static default instance is shared by every new or cleared Builder, which
 * copies it before its first change so the shared object is never mutated.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.ProtocolBuffers;
using pbc = global::Google.ProtocolBuffers.Collections;
using pbd = global::Google.ProtocolBuffers.Descriptors;
using scg = global::System.Collections.Generic;
namespace BTSCS {
  #region Messages
  /// <summary>
  /// Message ErrLightenUnitChl of ProtocLighten81.proto (BTSCS.Proto.ProtocLighten81), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class ErrLightenUnitChl : pb::GeneratedMessage<ErrLightenUnitChl, ErrLightenUnitChl.Builder> {
    private static readonly ErrLightenUnitChl defaultInstance;

    private static readonly string[] _errLightenUnitChlFieldNames;

    private static readonly uint[] _errLightenUnitChlFieldTags;

    static ErrLightenUnitChl() {
      defaultInstance = new ErrLightenUnitChl().MakeReadOnly();
      // Names stay in ordinal order so MergeFrom can binary-search them, and the tag array runs
      // parallel to them: "ErrorChannelID" maps to 16 (field 2 shifted left by 3, varint wire type
      // 0), and "ErrorUnitID" maps to 8 (field 1 shifted left by 3).
      _errLightenUnitChlFieldNames = new string[] { "ErrorChannelID", "ErrorUnitID",  };
      _errLightenUnitChlFieldTags = new uint[] { 16, 8,  };
      // Reading the Descriptor property runs ProtocLighten81's static initialization before this
      // type is used, and the comparison's result is discarded.
      object.ReferenceEquals(global::BTSCS.Proto.ProtocLighten81.Descriptor, null);
    }

    /// <summary>
    /// Instances come only from the static initializer and from Builder.PrepareBuilder, so outside
    /// code never holds a mutable one.
    /// </summary>
    private ErrLightenUnitChl() { }

    public static ErrLightenUnitChl DefaultInstance {
      get { return defaultInstance; }
    }

    public override ErrLightenUnitChl DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override ErrLightenUnitChl ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ErrLightenUnitChl__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<ErrLightenUnitChl, ErrLightenUnitChl.Builder> InternalFieldAccessors {
      get { return global::BTSCS.Proto.ProtocLighten81.internal__static_BTSCS_ErrLightenUnitChl__FieldAccessorTable; }
    }

    public const int ErrorUnitIDFieldNumber = 1;

    /// <summary>
    /// Has-flags tell an explicit 0 apart from a field that was never set, since both leave the
    /// value at 0.
    /// </summary>
    private bool hasErrorUnitID;

    private int errorUnitID_ = 0;

    public bool HasErrorUnitID {
      get { return hasErrorUnitID; }
    }

    public int ErrorUnitID {
      get { return errorUnitID_; }
    }

    public const int ErrorChannelIDFieldNumber = 2;

    private bool hasErrorChannelID;

    private long errorChannelID_ = 0L;

    public bool HasErrorChannelID {
      get { return hasErrorChannelID; }
    }

    public long ErrorChannelID {
      get { return errorChannelID_; }
    }

    /// <summary>
    /// Both fields are required, so a message with only ErrorUnitID = 5 set reports false here.
    /// </summary>
    public override bool IsInitialized {
      get {
        if (!hasErrorUnitID) return false;
        if (!hasErrorChannelID) return false;
        return true;
      }
    }

    /// <summary>
    /// The size is computed first so the memo is filled before writing, and fields go out in
    /// field-number order; field_names[1] is "ErrorUnitID" because the names array is alphabetical
    /// rather than by number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _errLightenUnitChlFieldNames;
      if (hasErrorUnitID) {
        output.WriteInt32(1, field_names[1], ErrorUnitID);
      }
      if (hasErrorChannelID) {
        output.WriteInt64(2, field_names[0], ErrorChannelID);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 marks the size as not yet computed, and any other value is returned as is by
    /// SerializedSize and CalcSerializedSize.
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
    /// Worked example: ErrorUnitID 5 takes 1 tag byte plus 1 value byte, and ErrorChannelID 300
    /// takes 1 tag byte plus 2 varint bytes, giving 5 plus the unknown fields. A negative
    /// ErrorUnitID is sign-extended to a 10-byte varint, so -1 alone costs 11 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasErrorUnitID) {
        size += pb::CodedOutputStream.ComputeInt32Size(1, ErrorUnitID);
      }
      if (hasErrorChannelID) {
        size += pb::CodedOutputStream.ComputeInt64Size(2, ErrorChannelID);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges into a fresh Builder and finishes with BuildParsed; the cast
    /// restores the concrete Builder type from the base overload's return type.
    /// </summary>
    public static ErrLightenUnitChl ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static ErrLightenUnitChl ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited form reads a length prefix first, so several messages can be read one after
    /// another from the same stream.
    /// </summary>
    public static ErrLightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static ErrLightenUnitChl ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Nothing is frozen here; read-only status lives only in each Builder's resultIsReadOnly flag.
    /// </summary>
    private ErrLightenUnitChl MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(ErrLightenUnitChl prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<ErrLightenUnitChl, ErrLightenUnitChl.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// A new builder shares DefaultInstance, and the read-only flag makes the first change copy
      /// it instead of writing into the shared default.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// The prototype is shared without copying until the first change forces PrepareBuilder to
      /// copy it.
      /// </summary>
      internal Builder(ErrLightenUnitChl cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private ErrLightenUnitChl result;

      /// <summary>
      /// Copy-on-write: a shared result is swapped for a fresh instance and the old values are
      /// merged in. The flag must be cleared before MergeFrom, because MergeFrom and the setters
      /// call PrepareBuilder again and would otherwise loop. If the original is DefaultInstance,
      /// MergeFrom returns at once and the fresh object stays empty.
      /// </summary>
      private ErrLightenUnitChl PrepareBuilder() {
        if (resultIsReadOnly) {
          ErrLightenUnitChl original = result;
          result = new ErrLightenUnitChl();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override ErrLightenUnitChl MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Clearing just points back at the shared default and allocates nothing; the next change
      /// makes a new copy.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared safely between builders, but a mutable one is copied so
      /// the two builders cannot change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSCS.ErrLightenUnitChl.Descriptor; }
      }

      public override ErrLightenUnitChl DefaultInstanceForType {
        get { return ErrLightenUnitChl.DefaultInstance; }
      }

      /// <summary>
      /// Required fields are not checked here, and marking the result read-only means any later
      /// setter copies first instead of changing the message already handed out.
      /// </summary>
      public override ErrLightenUnitChl BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Another instance of this type takes the typed path, and any other message type is passed
      /// to the base implementation.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is ErrLightenUnitChl) {
          return MergeFrom((ErrLightenUnitChl) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields set in other overwrite this builder. For example, with unit 3 and channel 7
      /// here and only channel 9 in other, the result is unit 3, channel 9. The reference check
      /// against DefaultInstance skips work when there is nothing to merge.
      /// </summary>
      public override Builder MergeFrom(ErrLightenUnitChl other) {
        if (other == ErrLightenUnitChl.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasErrorUnitID) {
          ErrorUnitID = other.ErrorUnitID;
        }
        if (other.HasErrorChannelID) {
          ErrorChannelID = other.ErrorChannelID;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// ReadTag returns false at the end of input. A zero tag that comes with a name is resolved
      /// to a numeric tag through the sorted names, and a name that is not found is kept as an
      /// unknown field. A zero tag with no name throws. An end-group tag returns early, after
      /// committing unknown fields. Unknown numeric tags are kept rather than dropped.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_errLightenUnitChlFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _errLightenUnitChlFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // The unknown-field builder is created lazily and seeded from the existing
                // UnknownFields, so unknowns from earlier merges survive.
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
              // The value is read straight into result's private field, and the has-flag comes
              // from the read's return. A field that repeats in the input overwrites its earlier
              // value, so the last one wins.
              result.hasErrorUnitID = input.ReadInt32(ref result.errorUnitID_);
              break;
            }
            case 16: {
              result.hasErrorChannelID = input.ReadInt64(ref result.errorChannelID_);
              break;
            }
          }
        }

        // Unknown fields collected in the loop are stored only once input ends normally.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasErrorUnitID {
        get { return result.hasErrorUnitID; }
      }

      public int ErrorUnitID {
        get { return result.ErrorUnitID; }
        set { SetErrorUnitID(value); }
      }

      /// <summary>
      /// PrepareBuilder runs before the write so that a message shared with DefaultInstance or with
      /// an earlier build is never altered.
      /// </summary>
      public Builder SetErrorUnitID(int value) {
        PrepareBuilder();
        result.hasErrorUnitID = true;
        result.errorUnitID_ = value;
        return this;
      }

      /// <summary>
      /// Clearing resets both the flag and the value, so the field is left out of the size and
      /// output and IsInitialized becomes false again.
      /// </summary>
      public Builder ClearErrorUnitID() {
        PrepareBuilder();
        result.hasErrorUnitID = false;
        result.errorUnitID_ = 0;
        return this;
      }

      public bool HasErrorChannelID {
        get { return result.hasErrorChannelID; }
      }

      public long ErrorChannelID {
        get { return result.ErrorChannelID; }
        set { SetErrorChannelID(value); }
      }

      /// <summary>
      /// This setter follows the same copy-before-write rule as SetErrorUnitID, with a 64-bit
      /// value.
      /// </summary>
      public Builder SetErrorChannelID(long value) {
        PrepareBuilder();
        result.hasErrorChannelID = true;
        result.errorChannelID_ = value;
        return this;
      }

      /// <summary>
      /// This resets ErrorChannelID to unset with value 0, so a later build fails the required
      /// check until it is set again.
      /// </summary>
      public Builder ClearErrorChannelID() {
        PrepareBuilder();
        result.hasErrorChannelID = false;
        result.errorChannelID_ = 0L;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
