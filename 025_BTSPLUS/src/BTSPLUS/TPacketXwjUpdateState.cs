/*
 * Carries three optional unsigned counters, XwjCount, CurrXwjIndex and ProcessPercent, as protocol
 * buffer fields 1 to 3, each with its own presence flag, and converts them to and from the wire. A
 * built message cannot be changed. The nested Builder shares a read-only message until its first
 * change, copies it at that point, and freezes and hands out the copy on build. Only fields whose
 * flag is set are sized and written, so a field set to 0 is still sent while an unset one is left
 * out. Parsing accepts fields by number or by name and keeps unrecognized ones for writing back
 * out.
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
  /// Message TPacketXwjUpdateState of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketXwjUpdateState : pb::GeneratedMessage<TPacketXwjUpdateState, TPacketXwjUpdateState.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with all flags false; builders start from it, and MergeFrom returns
    /// early when given it.
    /// </summary>
    private static readonly TPacketXwjUpdateState defaultInstance;

    /// <summary>
    /// Names are in ordinal order for binary search, so they do not follow field numbers: XwjCount,
    /// which is field 1, sits last at index 2.
    /// </summary>
    private static readonly string[] _tPacketXwjUpdateStateFieldNames;

    /// <summary>
    /// Each tag sits at the same index as its name and is the field number &lt;&lt; 3 with varint
    /// wire type 0: 16 for field 2, 24 for field 3, 8 for field 1.
    /// </summary>
    private static readonly uint[] _tPacketXwjUpdateStateFieldTags;

    static TPacketXwjUpdateState() {
      defaultInstance = new TPacketXwjUpdateState().MakeReadOnly();
      _tPacketXwjUpdateStateFieldNames = new string[] { "CurrXwjIndex", "ProcessPercent", "XwjCount",  };
      _tPacketXwjUpdateStateFieldTags = new uint[] { 16, 24, 8,  };
      // Reading PlusCmd.Descriptor runs that class's static initialization, which holds this
      // message's descriptor and accessor table; the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketXwjUpdateState() { }

    public static TPacketXwjUpdateState DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketXwjUpdateState DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketXwjUpdateState ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketXwjUpdateState__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketXwjUpdateState, TPacketXwjUpdateState.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketXwjUpdateState__FieldAccessorTable; }
    }

    public const int XwjCountFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1, set by the setter or by parsing and cleared by ClearXwjCount;
    /// without it, a value of 0 would look the same as an absent field.
    /// </summary>
    private bool hasXwjCount;

    private uint xwjCount_ = 0;

    public bool HasXwjCount {
      get { return hasXwjCount; }
    }

    [global::System.CLSCompliant(false)]
    public uint XwjCount {
      // Returns 0 when the field is absent; use HasXwjCount to tell the two apart.
      get { return xwjCount_; }
    }

    public const int CurrXwjIndexFieldNumber = 2;

    private bool hasCurrXwjIndex;

    private uint currXwjIndex_ = 0;

    public bool HasCurrXwjIndex {
      get { return hasCurrXwjIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint CurrXwjIndex {
      get { return currXwjIndex_; }
    }

    public const int ProcessPercentFieldNumber = 3;

    private bool hasProcessPercent;

    private uint processPercent_ = 0;

    public bool HasProcessPercent {
      get { return hasProcessPercent; }
    }

    [global::System.CLSCompliant(false)]
    public uint ProcessPercent {
      get { return processPercent_; }
    }

    /// <summary>
    /// Returns true unconditionally, because none of the three fields is required.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes in field-number order 1, 2, 3, which is why the name indexes run 2, 0, 1; unset
    /// fields are skipped and unknown fields go last.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      CalcSerializedSize();
      string[] field_names = _tPacketXwjUpdateStateFieldNames;
      if (hasXwjCount) {
        output.WriteUInt32(1, field_names[2], XwjCount);
      }
      if (hasCurrXwjIndex) {
        output.WriteUInt32(2, field_names[0], CurrXwjIndex);
      }
      if (hasProcessPercent) {
        output.WriteUInt32(3, field_names[1], ProcessPercent);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks a size not yet computed.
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
    /// Each set field costs a one-byte tag plus its value as a varint: XwjCount = 300 takes 1 + 2 =
    /// 3 bytes and ProcessPercent = 0 takes 1 + 1 = 2, so those two alone total 5. The sum is
    /// cached and returned on every later call.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasXwjCount) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, XwjCount);
      }
      if (hasCurrXwjIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, CurrXwjIndex);
      }
      if (hasProcessPercent) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, ProcessPercent);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload makes a fresh builder, merges the whole input into it and returns
    /// the frozen result; the optional registry is passed on to the merge.
    /// </summary>
    public static TPacketXwjUpdateState ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint byte-length prefix first, so several messages can be read back one after
    /// another from the same stream.
    /// </summary>
    public static TPacketXwjUpdateState ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketXwjUpdateState ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// There are no list fields to freeze, so this changes nothing and only returns this for
    /// chaining.
    /// </summary>
    private TPacketXwjUpdateState MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this read-only message and copies it only on its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketXwjUpdateState prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketXwjUpdateState, TPacketXwjUpdateState.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketXwjUpdateState cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with a built message or with DefaultInstance, so it must
      /// be copied before any change.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketXwjUpdateState result;

      /// <summary>
      /// Copy-on-write step that every setter and clear calls first: a shared result is replaced by
      /// a new instance filled from the old one, and an owned result is returned as is.
      /// </summary>
      private TPacketXwjUpdateState PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketXwjUpdateState original = result;
          result = new TPacketXwjUpdateState();
          // The flag is cleared before MergeFrom because MergeFrom calls PrepareBuilder itself; if
          // it were cleared afterwards, that inner call would copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketXwjUpdateState MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all values by pointing back at the shared empty message, with no copying.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again; an owned one is copied so the two builders
      /// never change the same object.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketXwjUpdateState.Descriptor; }
      }

      public override TPacketXwjUpdateState DefaultInstanceForType {
        get { return TPacketXwjUpdateState.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the owned result and marks it shared, so the next change through this builder
      /// copies it instead of altering the message just returned.
      /// </summary>
      public override TPacketXwjUpdateState BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        // Same-type messages take the typed path below; any other message goes to the base merge.
        if (other is TPacketXwjUpdateState) {
          return MergeFrom((TPacketXwjUpdateState) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketXwjUpdateState other) {
        if (other == TPacketXwjUpdateState.DefaultInstance) return this;
        PrepareBuilder();
        // Only fields set in other overwrite this builder's values; a field unset in other keeps
        // its current value, so merging {XwjCount = 5} into {XwjCount = 2, CurrXwjIndex = 1} gives
        // {5, 1}.
        if (other.HasXwjCount) {
          // Assigning the property goes through its setter, which also sets the presence flag.
          XwjCount = other.XwjCount;
        }
        if (other.HasCurrXwjIndex) {
          CurrXwjIndex = other.CurrXwjIndex;
        }
        if (other.HasProcessPercent) {
          ProcessPercent = other.ProcessPercent;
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
        // ReadTag returns false at end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from input that names its fields instead of numbering
          // them. The name is mapped to its tag; an unknown name is stored as an unknown field and
          // skipped.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketXwjUpdateStateFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketXwjUpdateStateFieldTags[field_ordinal];
            else {
              // The unknown-field builder is made only when needed and starts from the fields
              // already held, so earlier unknown fields are kept.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag with no name is not a valid field and aborts the parse.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another one;
              // collected unknown fields are saved before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Any other tag, including a known field number sent with a different wire type, is
              // kept as an unknown field.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // ReadUInt32's return value becomes the presence flag; if the field appears more
              // than once, each read overwrites the last, so the final value wins.
              result.hasXwjCount = input.ReadUInt32(ref result.xwjCount_);
              break;
            }
            case 16: {
              result.hasCurrXwjIndex = input.ReadUInt32(ref result.currXwjIndex_);
              break;
            }
            case 24: {
              result.hasProcessPercent = input.ReadUInt32(ref result.processPercent_);
              break;
            }
          }
        }

        // Unknown fields are stored once at the end rather than after each one.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasXwjCount {
        // Reads result's flag directly, without the copy step.
        get { return result.hasXwjCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint XwjCount {
        get { return result.XwjCount; }
        set { SetXwjCount(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetXwjCount(uint value) {
        // Setting marks the field present even when the value is 0, so a 0 will be written.
        PrepareBuilder();
        result.hasXwjCount = true;
        result.xwjCount_ = value;
        return this;
      }

      public Builder ClearXwjCount() {
        // Clearing drops the flag and zeroes the value, so the field is left out of the next
        // write.
        PrepareBuilder();
        result.hasXwjCount = false;
        result.xwjCount_ = 0;
        return this;
      }

      public bool HasCurrXwjIndex {
        get { return result.hasCurrXwjIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint CurrXwjIndex {
        get { return result.CurrXwjIndex; }
        set { SetCurrXwjIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetCurrXwjIndex(uint value) {
        // Marks field 2 present, including for 0.
        PrepareBuilder();
        result.hasCurrXwjIndex = true;
        result.currXwjIndex_ = value;
        return this;
      }

      public Builder ClearCurrXwjIndex() {
        // Drops field 2 from the next write and zeroes it.
        PrepareBuilder();
        result.hasCurrXwjIndex = false;
        result.currXwjIndex_ = 0;
        return this;
      }

      public bool HasProcessPercent {
        get { return result.hasProcessPercent; }
      }

      [global::System.CLSCompliant(false)]
      public uint ProcessPercent {
        get { return result.ProcessPercent; }
        set { SetProcessPercent(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetProcessPercent(uint value) {
        // Marks field 3 present, including for 0.
        PrepareBuilder();
        result.hasProcessPercent = true;
        result.processPercent_ = value;
        return this;
      }

      public Builder ClearProcessPercent() {
        // Drops field 3 from the next write and zeroes it.
        PrepareBuilder();
        result.hasProcessPercent = false;
        result.processPercent_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
