/*
 * Immutable protobuf message with two unsigned integers (JoinType, SignalGlo) and one string
 * (JoinChar), each paired with a presence flag, plus a nested Builder that produces it. Parsing
 * always goes through a Builder: ParseFrom creates one, MergeFrom reads tags from the coded stream
 * into a private copy, and BuildParsed freezes that copy and returns it. Serializing writes only
 * the fields whose presence flag is set, in field-number order, then any unknown fields that were
 * kept, and caches the computed size. The descriptor and the reflection accessor table are statics
 * held by DbcBase, so DbcBase must be initialized before either property is read.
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
  /// Message JoinItem of DbcBase.proto (BTSPLUS.DbcBase), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class JoinItem : pb::GeneratedMessage<JoinItem, JoinItem.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty instance with every field unset; new builders start from it, and MergeFrom
    /// returns at once when it is the source.
    /// </summary>
    private static readonly JoinItem defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, so the parser can BinarySearch them; a name's position
    /// here is also the index WriteTo uses to pick the name it passes with each value.
    /// </summary>
    private static readonly string[] _joinItemFieldNames;

    /// <summary>
    /// Wire tags matched by position to the names above, each being field number × 8 + wire type:
    /// JoinChar (field 3, length-delimited type 2) gives 26, JoinType (field 1, varint) gives 8,
    /// SignalGlo (field 2, varint) gives 16.
    /// </summary>
    private static readonly uint[] _joinItemFieldTags;

    static JoinItem() {
      defaultInstance = new JoinItem().MakeReadOnly();
      _joinItemFieldNames = new string[] { "JoinChar", "JoinType", "SignalGlo",  };
      _joinItemFieldTags = new uint[] { 26, 8, 16,  };
      // Reads DbcBase.Descriptor only to run DbcBase's static constructor, which fills the
      // descriptor and accessor-table statics returned by Descriptor and InternalFieldAccessors;
      // the comparison result is thrown away.
      object.ReferenceEquals(global::BTSPLUS.DbcBase.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private JoinItem() { }

    public static JoinItem DefaultInstance {
      get { return defaultInstance; }
    }

    public override JoinItem DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override JoinItem ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_JoinItem__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<JoinItem, JoinItem.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.DbcBase.internal__static_BTSPLUS_JoinItem__FieldAccessorTable; }
    }

    public const int JoinTypeFieldNumber = 1;

    /// <summary>
    /// Presence flag, set whenever the builder or the parser assigns the field, even to 0; WriteTo
    /// and the size calculation skip the field while it is false.
    /// </summary>
    private bool hasJoinType;

    private uint joinType_ = 0;

    public bool HasJoinType {
      get { return hasJoinType; }
    }

    [global::System.CLSCompliant(false)]
    public uint JoinType {
      get { return joinType_; }
    }

    public const int SignalGloFieldNumber = 2;

    private bool hasSignalGlo;

    private uint signalGlo_ = 0;

    public bool HasSignalGlo {
      get { return hasSignalGlo; }
    }

    [global::System.CLSCompliant(false)]
    public uint SignalGlo {
      get { return signalGlo_; }
    }

    public const int JoinCharFieldNumber = 3;

    private bool hasJoinChar;

    private string joinChar_ = "";

    public bool HasJoinChar {
      get { return hasJoinChar; }
    }

    public string JoinChar {
      get { return joinChar_; }
    }

    /// <summary>
    /// No field is required, so every instance is initialized and BuildParsed never rejects a
    /// parsed message for missing fields.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// The field_names lookups use each name's position in the sorted array (JoinType 1, SignalGlo
    /// 2, JoinChar 0), not the field number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size before writing; the return value is not used here.
      CalcSerializedSize();
      string[] field_names = _joinItemFieldNames;
      if (hasJoinType) {
        output.WriteUInt32(1, field_names[1], JoinType);
      }
      if (hasSignalGlo) {
        output.WriteUInt32(2, field_names[2], SignalGlo);
      }
      if (hasJoinChar) {
        output.WriteString(3, field_names[0], JoinChar);
      }
      // Writes back fields the parser did not recognize, so a parse-and-write round trip keeps
      // them.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not computed yet. Caching holds because a built message is not edited again:
    /// builders copy it before any change.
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
      if (hasJoinType) {
        // Cost is tag plus varint: JoinType = 300 takes 1 tag byte and 2 varint bytes, 3 in all.
        size += pb::CodedOutputStream.ComputeUInt32Size(1, JoinType);
      }
      if (hasSignalGlo) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SignalGlo);
      }
      if (hasJoinChar) {
        // A string costs tag, length varint and UTF-8 bytes: JoinChar "ab" takes 1 + 1 + 2 = 4
        // bytes.
        size += pb::CodedOutputStream.ComputeStringSize(3, JoinChar);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload takes the same path: a fresh Builder merges the input, then
    /// BuildParsed returns the frozen message.
    /// </summary>
    public static JoinItem ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static JoinItem ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static JoinItem ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static JoinItem ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static JoinItem ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static JoinItem ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static JoinItem ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static JoinItem ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and parses only that many bytes, so several messages can
    /// be read one after another from one stream.
    /// </summary>
    public static JoinItem ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static JoinItem ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// With no repeated fields there is nothing to lock, so becoming read-only just returns the
    /// same instance.
    /// </summary>
    private JoinItem MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The returned builder shares this instance until its first edit.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(JoinItem prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<JoinItem, JoinItem.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Both constructors share an existing instance and mark it read-only; PrepareBuilder copies
      /// it on the first change, so DefaultInstance and prototypes are never modified.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(JoinItem cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      private bool resultIsReadOnly;

      private JoinItem result;

      /// <summary>
      /// Copy-on-write step that runs before every mutation: while result is shared, it is swapped
      /// for a fresh JoinItem and the old values are merged into it.
      /// </summary>
      private JoinItem PrepareBuilder() {
        if (resultIsReadOnly) {
          JoinItem original = result;
          result = new JoinItem();
          // The flag must be cleared before MergeFrom(original), because MergeFrom calls
          // PrepareBuilder again and would otherwise recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override JoinItem MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared with the clone as well; an editable one is copied through
      /// MergeFrom, so two builders never edit the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.JoinItem.Descriptor; }
      }

      public override JoinItem DefaultInstanceForType {
        get { return JoinItem.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and returns it; because the flag is set again, any later edit on this
      /// builder copies first, so the returned message keeps its values.
      /// </summary>
      public override JoinItem BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of other types go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is JoinItem) {
          return MergeFrom((JoinItem) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Copies only the fields that are set in other: merging {SignalGlo=7} into a builder holding
      /// {JoinType=5} gives {JoinType=5, SignalGlo=7}, and a value set in other overwrites the one
      /// here.
      /// </summary>
      public override Builder MergeFrom(JoinItem other) {
        if (other == JoinItem.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasJoinType) {
          JoinType = other.JoinType;
        }
        if (other.HasSignalGlo) {
          SignalGlo = other.SignalGlo;
        }
        if (other.HasJoinChar) {
          JoinChar = other.JoinChar;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the stream ends or an end-group tag arrives, writing known fields
      /// straight into result once PrepareBuilder has made it private.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that names fields instead of numbering them reports tag 0 along with the
          // name; the name is mapped back to its tag through the sorted table, and an unknown name
          // is kept as an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_joinItemFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _joinItemFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reached only with tag 0 and no field name, which is never a valid tag.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is embedded as a group; unknown fields
              // gathered so far are stored before returning.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field builder is created only when needed, seeded with the unknown
              // fields already held, so input without unknown tags allocates nothing for them.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 8: {
              // The presence flag takes the reader's return value, so it is set only when a value
              // was actually read.
              result.hasJoinType = input.ReadUInt32(ref result.joinType_);
              break;
            }
            case 16: {
              result.hasSignalGlo = input.ReadUInt32(ref result.signalGlo_);
              break;
            }
            case 26: {
              result.hasJoinChar = input.ReadString(ref result.joinChar_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasJoinType {
        get { return result.hasJoinType; }
      }

      [global::System.CLSCompliant(false)]
      public uint JoinType {
        get { return result.JoinType; }
        set { SetJoinType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetJoinType(uint value) {
        PrepareBuilder();
        result.hasJoinType = true;
        result.joinType_ = value;
        return this;
      }

      public Builder ClearJoinType() {
        PrepareBuilder();
        result.hasJoinType = false;
        result.joinType_ = 0;
        return this;
      }

      public bool HasSignalGlo {
        get { return result.hasSignalGlo; }
      }

      [global::System.CLSCompliant(false)]
      public uint SignalGlo {
        get { return result.SignalGlo; }
        set { SetSignalGlo(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignalGlo(uint value) {
        PrepareBuilder();
        result.hasSignalGlo = true;
        result.signalGlo_ = value;
        return this;
      }

      public Builder ClearSignalGlo() {
        PrepareBuilder();
        result.hasSignalGlo = false;
        result.signalGlo_ = 0;
        return this;
      }

      public bool HasJoinChar {
        get { return result.hasJoinChar; }
      }

      public string JoinChar {
        get { return result.JoinChar; }
        set { SetJoinChar(value); }
      }

      public Builder SetJoinChar(string value) {
        // Null is rejected before PrepareBuilder runs, so a failed call leaves the builder
        // unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasJoinChar = true;
        result.joinChar_ = value;
        return this;
      }

      public Builder ClearJoinChar() {
        PrepareBuilder();
        result.hasJoinChar = false;
        // Restores the default and clears presence, so the field is left out of the output again.
        result.joinChar_ = "";
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
