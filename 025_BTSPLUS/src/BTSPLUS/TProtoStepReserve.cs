/*
 * Defines an immutable protocol-buffers message carrying two optional unsigned step and cycle
 * numbers, StepNo as field 1 and CycleNo as field 2, each paired with a flag that records whether
 * it was set. Callers build an instance through the nested Builder or get one from a ParseFrom
 * overload, which feeds the bytes into a fresh Builder and freezes the result. The Builder works
 * copy-on-write: it points at a shared read-only message until the first change, then copies into
 * a private instance it owns. WriteTo and CalcSerializedSize emit only fields whose flag is set,
 * in ascending field number, followed by any unknown fields kept from parsing.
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
  /// Message TProtoStepReserve of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepReserve : pb::GeneratedMessage<TProtoStepReserve, TProtoStepReserve.Builder>, ProtoInterface {
    /// <summary>
    /// Shared instance with both flags false; new builders start from it, and MergeFrom returns
    /// early when handed it because there is nothing to copy.
    /// </summary>
    private static readonly TProtoStepReserve defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, so the parse loop can binary-search them; each entry
    /// lines up with the tag at the same index in _tProtoStepReserveFieldTags.
    /// </summary>
    private static readonly string[] _tProtoStepReserveFieldNames;

    /// <summary>
    /// Wire tags are field number shifted left three bits, ORed with wire type 0 for varints:
    /// CycleNo 2→16 and StepNo 1→8, listed in the same order as the sorted names.
    /// </summary>
    private static readonly uint[] _tProtoStepReserveFieldTags;

    static TProtoStepReserve() {
      defaultInstance = new TProtoStepReserve().MakeReadOnly();
      _tProtoStepReserveFieldNames = new string[] { "CycleNo", "StepNo",  };
      _tProtoStepReserveFieldTags = new uint[] { 16, 8,  };
      // Reading PlusCmd.Descriptor triggers that type's static initialization, so the descriptor
      // and accessor table used by Descriptor and InternalFieldAccessors exist before first use;
      // the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private so that instances come only from the static initializer or from a Builder, which
    /// keeps a built message from being changed through a public constructor.
    /// </summary>
    private TProtoStepReserve() { }

    public static TProtoStepReserve DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepReserve DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepReserve ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoStepReserve__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepReserve, TProtoStepReserve.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TProtoStepReserve__FieldAccessorTable; }
    }

    public const int StepNoFieldNumber = 1;

    /// <summary>
    /// Needed because StepNo returns 0 both when never set and when set to 0; only this flag tells
    /// the two apart, and it alone decides whether WriteTo emits the field.
    /// </summary>
    private bool hasStepNo;

    private uint stepNo_ = 0;

    public bool HasStepNo {
      get { return hasStepNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint StepNo {
      get { return stepNo_; }
    }

    public const int CycleNoFieldNumber = 2;

    /// <summary>
    /// Same role as hasStepNo for CycleNo: an explicit 0 is written to the wire, an unset value is
    /// not.
    /// </summary>
    private bool hasCycleNo;

    private uint cycleNo_ = 0;

    public bool HasCycleNo {
      get { return hasCycleNo; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleNo {
      get { return cycleNo_; }
    }

    /// <summary>
    /// Neither field is required, so a message is always complete, including one parsed from empty
    /// input.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fields are written in ascending field number, then the preserved unknown fields, so a parsed
    /// message that is written again keeps data this type does not recognise.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo before writing; the returned value is not used in this method.
      CalcSerializedSize();
      string[] field_names = _tProtoStepReserveFieldNames;
      if (hasStepNo) {
        // Index 1 of the sorted name array is "StepNo"; the name is passed alongside the number
        // for output streams that label fields by name.
        output.WriteUInt32(1, field_names[1], StepNo);
      }
      if (hasCycleNo) {
        // Index 0 of the sorted name array is "CycleNo".
        output.WriteUInt32(2, field_names[0], CycleNo);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed; a real size is never negative, so the sentinel cannot
    /// collide with a cached value.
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
    /// With StepNo 5 and CycleNo 300 both set, field 1 costs 1 tag byte + 1 varint byte and field 2
    /// costs 1 tag byte + 2 varint bytes, giving 5 bytes plus any unknown fields, which is then
    /// cached.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasStepNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, StepNo);
      }
      if (hasCycleNo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CycleNo);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoStepReserve ParseFrom(pb::ByteString data) {
      // Each overload merges the input into a new Builder and calls BuildParsed; the cast restores
      // the concrete Builder type lost by the inherited MergeFrom.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepReserve ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first, then exactly that many bytes as one message, so several
    /// messages can share one stream.
    /// </summary>
    public static TProtoStepReserve ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepReserve ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only scalar fields exist here, so there is nothing to freeze; the method exists so
    /// BuildPartial and the static initializer have one call for finishing a message.
    /// </summary>
    private TProtoStepReserve MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance and copies it only on its first change, so the original
    /// is never altered.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoStepReserve prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepReserve, TProtoStepReserve.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default flagged read-only; no message is allocated until a setter or
      /// merge calls PrepareBuilder.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoStepReserve cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen by others (the default instance, a prototype, or a message
      /// already returned by BuildPartial); every mutating path checks it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoStepReserve result;

      /// <summary>
      /// Copy-on-write step: swaps in a new private message and copies the old one into it. The
      /// flag must be cleared before MergeFrom, because MergeFrom calls PrepareBuilder again and
      /// would otherwise recurse without end.
      /// </summary>
      private TProtoStepReserve PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepReserve original = result;
          result = new TProtoStepReserve();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoStepReserve MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of resetting fields in place, since result may
      /// already belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders; a private, still-mutable result is
      /// copied so later edits on one builder do not show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepReserve.Descriptor; }
      }

      public override TProtoStepReserve DefaultInstanceForType {
        get { return TProtoStepReserve.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and hands it out; any later setter on this builder first copies, so
      /// the returned message never changes afterwards.
      /// </summary>
      public override TProtoStepReserve BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepReserve) {
          return MergeFrom((TProtoStepReserve) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TProtoStepReserve other) {
        // The default instance has no field set, so skipping it avoids a needless copy-on-write.
        if (other == TProtoStepReserve.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other are copied, so an unset field in other never overwrites a value
        // already in this builder.
        if (other.HasStepNo) {
          StepNo = other.StepNo;
        }
        if (other.HasCycleNo) {
          CycleNo = other.CycleNo;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the input ends or an end-group tag closes this message; values
      /// go straight into result after PrepareBuilder has made it private.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that identify fields by name report tag 0 with the name; a hit in the sorted
          // name array is turned into the real wire tag, a miss is stored as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepReserveFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepReserveFieldTags[field_ordinal];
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
              // A zero tag is never valid on the wire, so parsing fails rather than looping on it.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag means this message was read as a group inside another one;
              // parsing stops here and hands control back to the caller.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Unknown fields are collected in a builder seeded from the existing UnknownFields,
              // created only when the first unknown tag turns up.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32 writes the value into the field and returns whether it read one, which
              // becomes the has flag; a later occurrence of tag 8 overwrites an earlier one.
              result.hasStepNo = input.ReadUInt32(ref result.stepNo_);
              break;
            }
            case 16: {
              result.hasCycleNo = input.ReadUInt32(ref result.cycleNo_);
              break;
            }
          }
        }

        // Commits the unknown fields gathered in the loop; when none were seen the existing set
        // stays unchanged.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasStepNo {
        get { return result.hasStepNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint StepNo {
        get { return result.StepNo; }
        set { SetStepNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetStepNo(uint value) {
        PrepareBuilder();
        result.hasStepNo = true;
        result.stepNo_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so StepNo reads 0 again and WriteTo skips field 1.
      /// </summary>
      public Builder ClearStepNo() {
        PrepareBuilder();
        result.hasStepNo = false;
        result.stepNo_ = 0;
        return this;
      }

      public bool HasCycleNo {
        get { return result.hasCycleNo; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleNo {
        get { return result.CycleNo; }
        set { SetCycleNo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycleNo(uint value) {
        PrepareBuilder();
        result.hasCycleNo = true;
        result.cycleNo_ = value;
        return this;
      }

      /// <summary>
      /// Mirrors ClearStepNo for field 2.
      /// </summary>
      public Builder ClearCycleNo() {
        PrepareBuilder();
        result.hasCycleNo = false;
        result.cycleNo_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
