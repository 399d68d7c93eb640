/*
 * Holds one protobuf message with three optional fields: a byte string in field 1 and two unsigned
 * integers in fields 2 and 3. It writes them to a coded stream, works out their encoded size, and
 * parses them back. A message instance never changes once it has been handed out. All edits go
 * through the nested Builder, which shares an instance until the first change and then copies it.
 * Parsing always runs through a fresh Builder: the static ParseFrom methods merge input into it
 * and then build. Every field carries its own presence flag, so a value is written only when its
 * flag is set.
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
  /// Message TProtoSimSet of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoSimSet : pb::GeneratedMessage<TProtoSimSet, TProtoSimSet.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message. New builders start from it, and MergeFrom compares against it by
    /// reference so that merging an empty message costs nothing.
    /// </summary>
    private static readonly TProtoSimSet defaultInstance;

    /// <summary>
    /// Kept in ordinal sort order because MergeFrom binary-searches it. Index i pairs with the tag
    /// at index i of _tProtoSimSetFieldTags, not with field number i + 1.
    /// </summary>
    private static readonly string[] _tProtoSimSetFieldNames;

    /// <summary>
    /// Each tag is the field number shifted left three bits plus the wire type. SimGuid is
    /// 1&lt;&lt;3|2 = 10, length-delimited. SimMode is 2&lt;&lt;3|0 = 16 and SimMult is
    /// 3&lt;&lt;3|0 = 24, both varint.
    /// </summary>
    private static readonly uint[] _tProtoSimSetFieldTags;

    static TProtoSimSet() {
      defaultInstance = new TProtoSimSet().MakeReadOnly();
      _tProtoSimSetFieldNames = new string[] { "SimGuid", "SimMode", "SimMult",  };
      _tProtoSimSetFieldTags = new uint[] { 10, 16, 24,  };
      // Reading StepInfo.Descriptor runs that type's static initialization, so the descriptor and
      // accessor table used below exist before any message is used. The comparison result is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.
    /// </summary>
    private TProtoSimSet() { }

    public static TProtoSimSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoSimSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoSimSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSimSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoSimSet, TProtoSimSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoSimSet__FieldAccessorTable; }
    }

    public const int SimGuidFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value. A SimGuid set to empty bytes still counts as
    /// present and is written.
    /// </summary>
    private bool hasSimGuid;

    private pb::ByteString simGuid_ = pb::ByteString.Empty;

    public bool HasSimGuid {
      get { return hasSimGuid; }
    }

    public pb::ByteString SimGuid {
      get { return simGuid_; }
    }

    public const int SimModeFieldNumber = 2;

    private bool hasSimMode;

    private uint simMode_ = 0;

    public bool HasSimMode {
      get { return hasSimMode; }
    }

    [global::System.CLSCompliant(false)]
    public uint SimMode {
      get { return simMode_; }
    }

    public const int SimMultFieldNumber = 3;

    private bool hasSimMult;

    private uint simMult_ = 0;

    public bool HasSimMult {
      get { return hasSimMult; }
    }

    [global::System.CLSCompliant(false)]
    public uint SimMult {
      get { return simMult_; }
    }

    /// <summary>
    /// No field is checked here, so this is always true and building never fails for a missing
    /// field.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes only flagged fields, in ascending field number. Unknown fields kept from parsing or
    /// merging are written last, so they survive a round trip.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before writing, so a later SerializedSize read returns the stored
      // figure.
      CalcSerializedSize();
      string[] field_names = _tProtoSimSetFieldNames;
      if (hasSimGuid) {
        output.WriteBytes(1, field_names[0], SimGuid);
      }
      if (hasSimMode) {
        output.WriteUInt32(2, field_names[1], SimMode);
      }
      if (hasSimMult) {
        output.WriteUInt32(3, field_names[2], SimMult);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; once set, the value is never reset. This holds because Builder
    /// copies any read-only instance before editing it.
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
    /// Example: a 16-byte SimGuid costs 1 tag + 1 length + 16 = 18 bytes, SimMode 3 costs 1 + 1 =
    /// 2, and SimMult 1000 costs 1 + 2 = 3. That gives 23 bytes before unknown fields are added.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasSimGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, SimGuid);
      }
      if (hasSimMode) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, SimMode);
      }
      if (hasSimMult) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, SimMult);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload merges its input into a new builder and then builds it. The
    /// registry variants pass the registry on to unknown-field parsing.
    /// </summary>
    public static TProtoSimSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoSimSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then that many bytes, so several messages can be read one
    /// after another from one stream.
    /// </summary>
    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoSimSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance. Read-only state lives in the Builder's resultIsReadOnly flag, not
    /// on the message.
    /// </summary>
    private TProtoSimSet MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance as read-only. Its first edit copies it, so this message
    /// is left as it was.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoSimSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoSimSet, TProtoSimSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Points at the shared default and marks it read-only, so the first setter allocates a
      /// message of its own.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TProtoSimSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be the shared default or a message already handed out by
      /// BuildPartial.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoSimSet result;

      /// <summary>
      /// Copy-on-write step. The flag is cleared before MergeFrom(original) because MergeFrom and
      /// the setters call PrepareBuilder again, and with the flag still true that would recurse
      /// without end. If original is the default instance, MergeFrom returns at once and the fresh
      /// instance stays empty.
      /// </summary>
      private TProtoSimSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoSimSet original = result;
          result = new TProtoSimSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoSimSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default instead of clearing fields in place, so a message built
      /// earlier keeps its values.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared. A mutable one is copied into the new builder, so two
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
        get { return global::BTSPLUS.TProtoSimSet.Descriptor; }
      }

      public override TProtoSimSet DefaultInstanceForType {
        get { return TProtoSimSet.DefaultInstance; }
      }

      /// <summary>
      /// Marks result read-only and returns it. Later edits go through PrepareBuilder and copy
      /// first, so the returned message stays unchanged. Calling this twice without edits returns
      /// the same instance.
      /// </summary>
      public override TProtoSimSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Other message types go to the base merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoSimSet) {
          return MergeFrom((TProtoSimSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Only fields present in other overwrite. For example, a builder with SimMode 5 merging a
      /// message that has only SimMult 2 ends with SimMode 5 and SimMult 2.
      /// </summary>
      public override Builder MergeFrom(TProtoSimSet other) {
        if (other == TProtoSimSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasSimGuid) {
          SimGuid = other.SimGuid;
        }
        if (other.HasSimMode) {
          SimMode = other.SimMode;
        }
        if (other.HasSimMult) {
          SimMult = other.SimMult;
        }
        // Unknown fields of other are combined with the builder's own rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag appears. Each Read call stores the
      /// value through ref and returns whether it read one; that result becomes the presence flag.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Readers that name fields report tag 0 along with a name. The binary search maps the
          // name to its wire tag. Unmatched names are stored as unknown fields, and the loop moves
          // on.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoSimSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoSimSetFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                // Created only on the first unknown field, seeded with the existing ones, so
                // earlier unknown fields are kept.
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Tag 0 with no name is not a valid field, and parsing stops with an exception.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is nested in a group. Collected unknown
              // fields are stored before the early return.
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
            // Only tag 10 is read as SimGuid. The same field number with another wire type falls
            // to default and is kept as an unknown field.
            case 10: {
              result.hasSimGuid = input.ReadBytes(ref result.simGuid_);
              break;
            }
            case 16: {
              result.hasSimMode = input.ReadUInt32(ref result.simMode_);
              break;
            }
            case 24: {
              result.hasSimMult = input.ReadUInt32(ref result.simMult_);
              break;
            }
          }
        }

        // Normal end of input: unknown fields are stored once here instead of after each one.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Builder getters read result without PrepareBuilder, so reading never copies.
      /// </summary>
      public bool HasSimGuid {
        get { return result.hasSimGuid; }
      }

      public pb::ByteString SimGuid {
        get { return result.SimGuid; }
        set { SetSimGuid(value); }
      }

      /// <summary>
      /// Null is rejected before anything changes, so a failed call leaves the builder as it was.
      /// </summary>
      public Builder SetSimGuid(pb::ByteString value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSimGuid = true;
        result.simGuid_ = value;
        return this;
      }

      /// <summary>
      /// Clears both the flag and the value. HasSimGuid becomes false, SimGuid reads as empty, and
      /// the field is no longer written.
      /// </summary>
      public Builder ClearSimGuid() {
        PrepareBuilder();
        result.hasSimGuid = false;
        result.simGuid_ = pb::ByteString.Empty;
        return this;
      }

      public bool HasSimMode {
        get { return result.hasSimMode; }
      }

      [global::System.CLSCompliant(false)]
      public uint SimMode {
        get { return result.SimMode; }
        set { SetSimMode(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSimMode(uint value) {
        // Every uint is accepted, including 0. Setting the flag means a 0 is still written
        // explicitly.
        PrepareBuilder();
        result.hasSimMode = true;
        result.simMode_ = value;
        return this;
      }

      public Builder ClearSimMode() {
        PrepareBuilder();
        result.hasSimMode = false;
        result.simMode_ = 0;
        return this;
      }

      public bool HasSimMult {
        get { return result.hasSimMult; }
      }

      [global::System.CLSCompliant(false)]
      public uint SimMult {
        get { return result.SimMult; }
        set { SetSimMult(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSimMult(uint value) {
        PrepareBuilder();
        result.hasSimMult = true;
        result.simMult_ = value;
        return this;
      }

      public Builder ClearSimMult() {
        PrepareBuilder();
        result.hasSimMult = false;
        result.simMult_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
