/*
 * Holds three optional unsigned integers, LastCtrlType, NegPressVal and FireWarmTemp, as an
 * immutable protobuf message with a mutable Builder. Each value has its own has-flag, and only
 * flagged values are sized, written and merged, so a value left unset and one set to 0 differ on
 * the wire. Messages come from a Builder, either through its setters or through the static
 * ParseFrom methods, which feed a fresh Builder's MergeFrom and then build. The Builder shares its
 * current message until the first change and then copies it, so a message that has been handed out
 * never changes. SerializedSize is computed once, cached, and reused by WriteTo.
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
  /// Message TProtoPlcN2Value of PlcStatusInfo.proto (BTSPLUS.PlcStatusInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPlcN2Value : pb::GeneratedMessage<TProtoPlcN2Value, TProtoPlcN2Value.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with no flags set. New Builders and Clear start from it, and MergeFrom
    /// skips it by reference.
    /// </summary>
    private static readonly TProtoPlcN2Value defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, with uppercase before lowercase, as Array.BinarySearch in
    /// MergeFrom needs. Entry i pairs with tag i in _tProtoPlcN2ValueFieldTags, so the two arrays
    /// must be reordered together.
    /// </summary>
    private static readonly string[] _tProtoPlcN2ValueFieldNames;

    /// <summary>
    /// Wire tags are the field number shifted left three bits plus wire type 0 for varints. Field 3
    /// gives 3*8 = 24 and field 1 gives 8.
    /// </summary>
    private static readonly uint[] _tProtoPlcN2ValueFieldTags;

    static TProtoPlcN2Value() {
      defaultInstance = new TProtoPlcN2Value().MakeReadOnly();
      _tProtoPlcN2ValueFieldNames = new string[] { "FireWarmTemp", "NegPressVal", "lastCtrlType",  };
      _tProtoPlcN2ValueFieldTags = new uint[] { 24, 16, 8,  };
      // Reading the static Descriptor forces PlcStatusInfo to initialize before this message is
      // used. The comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlcStatusInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static default or from a Builder.
    /// </summary>
    private TProtoPlcN2Value() { }

    public static TProtoPlcN2Value DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPlcN2Value DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPlcN2Value ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcN2Value__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPlcN2Value, TProtoPlcN2Value.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlcStatusInfo.internal__static_BTSPLUS_TProtoPlcN2Value__FieldAccessorTable; }
    }

    public const int LastCtrlTypeFieldNumber = 1;

    /// <summary>
    /// Set only by the Builder or by parsing. WriteTo, CalcSerializedSize and MergeFrom test this
    /// flag rather than comparing the value with 0.
    /// </summary>
    private bool hasLastCtrlType;

    private uint lastCtrlType_ = 0;

    public bool HasLastCtrlType {
      get { return hasLastCtrlType; }
    }

    [global::System.CLSCompliant(false)]
    public uint LastCtrlType {
      get { return lastCtrlType_; }
    }

    public const int NegPressValFieldNumber = 2;

    private bool hasNegPressVal;

    private uint negPressVal_ = 0;

    public bool HasNegPressVal {
      get { return hasNegPressVal; }
    }

    [global::System.CLSCompliant(false)]
    public uint NegPressVal {
      get { return negPressVal_; }
    }

    public const int FireWarmTempFieldNumber = 3;

    private bool hasFireWarmTemp;

    private uint fireWarmTemp_ = 0;

    public bool HasFireWarmTemp {
      get { return hasFireWarmTemp; }
    }

    [global::System.CLSCompliant(false)]
    public uint FireWarmTemp {
      get { return fireWarmTemp_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as complete and parsing never rejects one for
    /// missing values.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written.
      CalcSerializedSize();
      // The names array is in sorted order, not field order, so field 1 uses index 2 and field 3
      // uses index 0.
      string[] field_names = _tProtoPlcN2ValueFieldNames;
      if (hasLastCtrlType) {
        output.WriteUInt32(1, field_names[2], LastCtrlType);
      }
      if (hasNegPressVal) {
        output.WriteUInt32(2, field_names[1], NegPressVal);
      }
      if (hasFireWarmTemp) {
        output.WriteUInt32(3, field_names[0], FireWarmTemp);
      }
      // Unknown fields kept from parsing are written after the known ones, so they survive a parse
      // and write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// A value of -1 means not yet computed. Once set, it is never cleared, which relies on the
    /// message not changing after its size is first taken.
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
    /// Adds the tagged varint size of each flagged field plus the unknown fields. For example,
    /// LastCtrlType = 300 costs 1 tag byte plus 2 varint bytes, 3 in all, while a cleared field
    /// adds nothing.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasLastCtrlType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, LastCtrlType);
      }
      if (hasNegPressVal) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, NegPressVal);
      }
      if (hasFireWarmTemp) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, FireWarmTemp);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads take the same path: a fresh Builder over the default instance,
    /// MergeFrom on the given bytes, stream or coded input, then BuildParsed. The overloads that
    /// take an ExtensionRegistry pass it on to parsing.
    /// </summary>
    public static TProtoPlcN2Value ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPlcN2Value ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads one length-prefixed message, so several messages can follow one another in a single
    /// stream.
    /// </summary>
    public static TProtoPlcN2Value ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPlcN2Value ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// All fields are scalars, so there is nothing to freeze, and the same instance is returned.
    /// </summary>
    private TProtoPlcN2Value MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPlcN2Value prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPlcN2Value, TProtoPlcN2Value.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the default instance. resultIsReadOnly makes the first change copy it
      /// instead of writing into the shared object.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoPlcN2Value cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with a built message or with the default instance, and so must
      /// not be written to.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPlcN2Value result;

      /// <summary>
      /// Copy-on-write step that every mutator calls before touching result. On the first change it
      /// swaps the shared result for a new instance and merges the old values in. The flag is
      /// cleared before MergeFrom because MergeFrom calls this method again and would otherwise
      /// recurse.
      /// </summary>
      private TProtoPlcN2Value PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPlcN2Value original = result;
          result = new TProtoPlcN2Value();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPlcN2Value MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all edits by pointing back at the shared default, without allocating.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. An unshared one is copied through MergeFrom so
      /// that the two Builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPlcN2Value.Descriptor; }
      }

      public override TProtoPlcN2Value DefaultInstanceForType {
        get { return TProtoPlcN2Value.DefaultInstance; }
      }

      /// <summary>
      /// Returns result and marks it as shared, so later edits on this Builder copy it instead of
      /// changing the returned message. Calling this twice with no edits in between returns the
      /// same instance.
      /// </summary>
      public override TProtoPlcN2Value BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Messages of any other type go to the base class merge.
        if (other is TProtoPlcN2Value) {
          return MergeFrom((TProtoPlcN2Value) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields flagged in other overwrite this Builder's values. For example, merging
      /// {NegPressVal = 5} into {LastCtrlType = 1, NegPressVal = 2} gives LastCtrlType 1 and
      /// NegPressVal 5.
      /// </summary>
      public override Builder MergeFrom(TProtoPlcN2Value other) {
        if (other == TProtoPlcN2Value.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasLastCtrlType) {
          LastCtrlType = other.LastCtrlType;
        }
        if (other.HasNegPressVal) {
          NegPressVal = other.NegPressVal;
        }
        if (other.HasFireWarmTemp) {
          FireWarmTemp = other.FireWarmTemp;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Known tags
      /// fill result directly. Anything else goes to an unknown-field set, which is created on
      /// first need from the current unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Input that names fields instead of numbering them reports tag 0 plus a name. The name
          // is mapped to its tag by binary search: NegPressVal is found at index 1 and becomes tag
          // 16. Names not found are kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPlcN2ValueFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPlcN2ValueFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field key, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Returning here leaves the rest of the input to the caller that opened the group.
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
              // The bool from ReadUInt32 becomes the has-flag. If a tag repeats, the last value
              // read wins.
              result.hasLastCtrlType = input.ReadUInt32(ref result.lastCtrlType_);
              break;
            }
            case 16: {
              result.hasNegPressVal = input.ReadUInt32(ref result.negPressVal_);
              break;
            }
            case 24: {
              result.hasFireWarmTemp = input.ReadUInt32(ref result.fireWarmTemp_);
              break;
            }
          }
        }

        // Unknown fields are replaced only when some were met, so a parse with none leaves the
        // existing set untouched.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasLastCtrlType {
        get { return result.hasLastCtrlType; }
      }

      [global::System.CLSCompliant(false)]
      public uint LastCtrlType {
        get { return result.LastCtrlType; }
        // Assigning through the property also sets the has-flag, even when the value is 0.
        set { SetLastCtrlType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLastCtrlType(uint value) {
        PrepareBuilder();
        result.hasLastCtrlType = true;
        result.lastCtrlType_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so WriteTo omits the field and MergeFrom ignores it.
      /// </summary>
      public Builder ClearLastCtrlType() {
        PrepareBuilder();
        result.hasLastCtrlType = false;
        result.lastCtrlType_ = 0;
        return this;
      }

      public bool HasNegPressVal {
        get { return result.hasNegPressVal; }
      }

      [global::System.CLSCompliant(false)]
      public uint NegPressVal {
        get { return result.NegPressVal; }
        set { SetNegPressVal(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetNegPressVal(uint value) {
        PrepareBuilder();
        result.hasNegPressVal = true;
        result.negPressVal_ = value;
        return this;
      }

      public Builder ClearNegPressVal() {
        PrepareBuilder();
        result.hasNegPressVal = false;
        result.negPressVal_ = 0;
        return this;
      }

      public bool HasFireWarmTemp {
        get { return result.hasFireWarmTemp; }
      }

      [global::System.CLSCompliant(false)]
      public uint FireWarmTemp {
        get { return result.FireWarmTemp; }
        set { SetFireWarmTemp(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetFireWarmTemp(uint value) {
        PrepareBuilder();
        result.hasFireWarmTemp = true;
        result.fireWarmTemp_ = value;
        return this;
      }

      public Builder ClearFireWarmTemp() {
        PrepareBuilder();
        result.hasFireWarmTemp = false;
        result.fireWarmTemp_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
