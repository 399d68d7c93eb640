/*
 * Holds an immutable protocol buffer message with two optional fields, an unsigned CycleMode
 * (field 1) and a float Cap (field 2), and converts it to and from the wire format. Reading goes
 * through ParseFrom, which feeds a Builder's MergeFrom and then calls BuildParsed. Writing goes
 * through WriteTo, which relies on the size cached by CalcSerializedSize. The Builder keeps a
 * single message in result and copies it only on the first change after it was shared, so
 * DefaultInstance and messages already handed out are not altered. Each field pairs a value with a
 * has-flag, and only flagged fields are merged, sized or written.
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
  /// Message TProtoCycleCap of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoCycleCap : pb::GeneratedMessage<TProtoCycleCap, TProtoCycleCap.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with both fields unset; builders start from it, and MergeFrom uses it
    /// as a shortcut.
    /// </summary>
    private static readonly TProtoCycleCap defaultInstance;

    /// <summary>
    /// Names are kept in ordinal order because MergeFrom binary-searches them; the tag array below
    /// gives each name's wire tag at the same index.
    /// </summary>
    private static readonly string[] _tProtoCycleCapFieldNames;

    private static readonly uint[] _tProtoCycleCapFieldTags;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type, so CycleMode is
    /// 1&lt;&lt;3|0 = 8 (varint) and Cap is 2&lt;&lt;3|5 = 21 (fixed 32-bit).
    /// </summary>
    static TProtoCycleCap() {
      defaultInstance = new TProtoCycleCap().MakeReadOnly();
      _tProtoCycleCapFieldNames = new string[] { "Cap", "CycleMode",  };
      _tProtoCycleCapFieldTags = new uint[] { 21, 8,  };
      // Reads StepInfo.Descriptor only so that class's static setup runs before this type is used;
      // the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoCycleCap() { }

    public static TProtoCycleCap DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoCycleCap DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoCycleCap ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCycleCap__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoCycleCap, TProtoCycleCap.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoCycleCap__FieldAccessorTable; }
    }

    public const int CycleModeFieldNumber = 1;

    private bool hasCycleMode;

    private uint cycleMode_ = 0;

    public bool HasCycleMode {
      get { return hasCycleMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint CycleMode {
      get { return cycleMode_; }
    }

    public const int CapFieldNumber = 2;

    private bool hasCap;

    private float cap_ = 0F;

    public bool HasCap {
      get { return hasCap; }
    }

    public float Cap {
      get { return cap_; }
    }

    /// <summary>
    /// No field is required, so every instance counts as initialized, including the empty default.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Fills the size cache first, then writes the fields in field-number order. field_names is
    /// indexed by sorted position, so CycleMode is at 1 and Cap is at 0. Unknown fields are
    /// appended last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tProtoCycleCapFieldNames;
      if (hasCycleMode) {
        output.WriteUInt32(1, field_names[1], CycleMode);
      }
      if (hasCap) {
        output.WriteFloat(2, field_names[0], Cap);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the value is reused for the life of the instance and
    /// nothing here resets it.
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
    /// Example: CycleMode 5 with Cap set gives 2 bytes (tag plus one varint byte) plus 5 bytes (tag
    /// plus four float bytes), which is 7, plus any unknown fields. An empty message gives 0.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasCycleMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, CycleMode);
      }
      if (hasCap) {
        size += pb::CodedOutputStream.ComputeFloatSize(2, Cap);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload starts from an empty Builder, merges the whole input and ends with
    /// BuildParsed; the overloads differ only in input type and whether an extension registry is
    /// passed.
    /// </summary>
    public static TProtoCycleCap ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoCycleCap ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// The delimited forms read a length prefix first and stop after that many bytes, so several
    /// messages can follow one another in one stream.
    /// </summary>
    public static TProtoCycleCap ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoCycleCap ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns this unchanged: immutability comes from the Builder marking shared instances
    /// read-only, not from any state here.
    /// </summary>
    private TProtoCycleCap MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance; no copy is made until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoCycleCap prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoCycleCap, TProtoCycleCap.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default marked read-only, so the first setter or merge copies before
      /// writing.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoCycleCap cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be seen elsewhere (the default, a prototype, or a message already
      /// built). Every change must then go through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoCycleCap result;

      /// <summary>
      /// Copy on write: swaps in a new empty message and merges the old one into it. The flag is
      /// cleared before MergeFrom because MergeFrom calls PrepareBuilder again and would otherwise
      /// recurse forever.
      /// </summary>
      private TProtoCycleCap PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoCycleCap original = result;
          result = new TProtoCycleCap();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoCycleCap MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so a message
      /// already built keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders because each copies before writing; a
      /// writable one is copied so the two builders never change the same message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoCycleCap.Descriptor; }
      }

      public override TProtoCycleCap DefaultInstanceForType {
        get { return TProtoCycleCap.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only before returning it, so a later setter on this builder copies first
      /// and the returned message stays fixed.
      /// </summary>
      public override TProtoCycleCap BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoCycleCap) {
          return MergeFrom((TProtoCycleCap) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields flagged in other overwrite; unset ones keep this builder's values. Example:
      /// this has CycleMode 3 and Cap 1.5, and other has only Cap 2, which gives CycleMode 3 and
      /// Cap 2.
      /// </summary>
      public override Builder MergeFrom(TProtoCycleCap other) {
        if (other == TProtoCycleCap.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasCycleMode) {
          CycleMode = other.CycleMode;
        }
        if (other.HasCap) {
          Cap = other.Cap;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Unknown names, and known
      /// field numbers arriving with another wire type, go to unknownFields. That set is created
      /// lazily from the existing UnknownFields, so fields kept earlier survive.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from name-based input; a found name is turned into its
          // wire tag and then handled by the switch below.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoCycleCapFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoCycleCapFieldTags[field_ordinal];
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
              // Tag 0 without a name cannot occur in valid input.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another;
              // the unknown fields gathered so far are stored before returning.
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
              // The read fills the field by ref and its return value sets the has-flag; if field 1
              // appears twice, the last value wins.
              result.hasCycleMode = input.ReadUInt32(ref result.cycleMode_);
              break;
            }
            case 21: {
              result.hasCap = input.ReadFloat(ref result.cap_);
              break;
            }
          }
        }

        // UnknownFields is replaced only if something unknown was read.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result directly without PrepareBuilder, so reading never copies.
      /// </summary>
      public bool HasCycleMode {
        get { return result.hasCycleMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint CycleMode {
        get { return result.CycleMode; }
        set { SetCycleMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCycleMode(uint value) {
        PrepareBuilder();
        result.hasCycleMode = true;
        result.cycleMode_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so WriteTo skips the field and a merge from this message
      /// leaves the target's value alone.
      /// </summary>
      public Builder ClearCycleMode() {
        PrepareBuilder();
        result.hasCycleMode = false;
        result.cycleMode_ = 0;
        return this;
      }

      public bool HasCap {
        get { return result.hasCap; }
      }

      public float Cap {
        get { return result.Cap; }
        set { SetCap(value); }
      }

      public Builder SetCap(float value) {
        PrepareBuilder();
        result.hasCap = true;
        result.cap_ = value;
        return this;
      }

      public Builder ClearCap() {
        PrepareBuilder();
        result.hasCap = false;
        result.cap_ = 0F;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
