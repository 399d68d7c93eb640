/*
 * Holds one message with an optional byte-string Guid (field 1) and a repeated list of
 * TStartChlStep entries (field 2), and converts it to and from the protocol-buffer wire form. A
 * built instance never changes; all edits go through the nested Builder. The Builder shares a
 * message until its first edit, then copies it, and freezes it again in BuildPartial. Every parse
 * runs CreateBuilder, then the Builder's stream MergeFrom, then BuildParsed. WriteTo fills the
 * size cache through CalcSerializedSize, then writes fields in number order, followed by any
 * preserved unknown fields. Two static parallel tables let readers that report field names instead
 * of numeric tags map each name to its tag.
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
  /// Message TPacketStartInfo of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketStartInfo : pb::GeneratedMessage<TPacketStartInfo, TPacketStartInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen instance. Builders start from it, and MergeFrom treats it as having
    /// nothing to merge.
    /// </summary>
    private static readonly TPacketStartInfo defaultInstance;

    /// <summary>
    /// Field names in ordinal sort order, so MergeFrom can binary-search them; entry i pairs with
    /// entry i of _tPacketStartInfoFieldTags.
    /// </summary>
    private static readonly string[] _tPacketStartInfoFieldNames;

    /// <summary>
    /// Wire tags for the names above, each equal to field number times 8 plus wire type 2
    /// (length-delimited): ChAndStep is field 2, so 2*8+2 = 18; Guid is field 1, so 1*8+2 = 10.
    /// </summary>
    private static readonly uint[] _tPacketStartInfoFieldTags;

    static TPacketStartInfo() {
      // MakeReadOnly freezes the empty list, so the shared default can never gain entries through
      // a Builder.
      defaultInstance = new TPacketStartInfo().MakeReadOnly();
      _tPacketStartInfoFieldNames = new string[] { "ChAndStep", "Guid",  };
      _tPacketStartInfoFieldTags = new uint[] { 18, 10,  };
      // The comparison result is discarded. Reading PlusCmd.Descriptor only makes sure PlusCmd's
      // static setup has run, because Descriptor and InternalFieldAccessors below read its static
      // fields.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    private TPacketStartInfo() { }

    public static TPacketStartInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketStartInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketStartInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStartInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketStartInfo, TPacketStartInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketStartInfo__FieldAccessorTable; }
    }

    public const int GuidFieldNumber = 1;

    /// <summary>
    /// Presence is tracked apart from the value. An explicitly set empty byte string is still
    /// written, while an unset Guid is skipped.
    /// </summary>
    private bool hasGuid;

    /// <summary>
    /// Starts as the empty byte string, so Guid never returns null even when HasGuid is false.
    /// </summary>
    private pb::ByteString guid_ = pb::ByteString.Empty;

    public bool HasGuid {
      get { return hasGuid; }
    }

    public pb::ByteString Guid {
      get { return guid_; }
    }

    public const int ChAndStepFieldNumber = 2;

    /// <summary>
    /// Mutable only while a Builder owns this instance; MakeReadOnly freezes it once the message is
    /// built.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TStartChlStep> chAndStep_ = new pbc::PopsicleList<global::BTSPLUS.TStartChlStep>();

    public scg::IList<global::BTSPLUS.TStartChlStep> ChAndStepList {
      // Read-only view, so holders of a built message cannot alter the list; the Builder hands out
      // the list itself instead.
      get { return pbc::Lists.AsReadOnly(chAndStep_); }
    }

    public int ChAndStepCount {
      get { return chAndStep_.Count; }
    }

    /// <summary>
    /// index must lie between 0 and ChAndStepCount - 1.
    /// </summary>
    public global::BTSPLUS.TStartChlStep GetChAndStep(int index) {
      return chAndStep_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is required, so every instance counts as complete and initialization checks
        // during BuildParsed never fail.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size cache before any bytes go out, so later SerializedSize reads on this
      // instance return the stored value.
      CalcSerializedSize();
      string[] field_names = _tPacketStartInfoFieldNames;
      // field_names[1] is "Guid" and field_names[0] is "ChAndStep" in the sorted table. Fields go
      // out in number order, 1 then 2, and an empty list writes nothing.
      if (hasGuid) {
        output.WriteBytes(1, field_names[1], Guid);
      }
      if (chAndStep_.Count > 0) {
        output.WriteMessageArray(2, field_names[0], chAndStep_);
      }
      // Fields read earlier that this message does not know are written back unchanged after the
      // known ones.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size is not yet computed; a real size is never negative, so the marker cannot
    /// clash with one.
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
    /// Sums the encoded length of each present field plus unknown fields, then caches it. For
    /// example, a 16-byte Guid costs 1 tag byte, 1 length byte and 16 data bytes, 18 in all.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasGuid) {
        size += pb::CodedOutputStream.ComputeBytesSize(1, Guid);
      }
      // Each entry is sized on its own, because every repeated element carries its own tag and
      // length prefix on the wire.
      foreach (global::BTSPLUS.TStartChlStep element in ChAndStepList) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// All ParseFrom overloads take one path: an empty Builder merges the input, and BuildParsed
    /// returns the frozen message. The ExtensionRegistry overloads pass the registry down to nested
    /// reads.
    /// </summary>
    public static TPacketStartInfo ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketStartInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another in a single stream.
    /// </summary>
    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketStartInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes the repeated list in place and returns the same instance. Only the Builder can
    /// assign the private scalar fields.
    /// </summary>
    private TPacketStartInfo MakeReadOnly() {
      chAndStep_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first edit, so ToBuilder by itself copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketStartInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketStartInfo, TPacketStartInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      public Builder() {
        // Shares the default instance; resultIsReadOnly makes the first edit copy it rather than
        // alter the shared object.
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TPacketStartInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared with the default or a handed-out message, so it must not be
      /// changed in place.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketStartInfo result;

      /// <summary>
      /// Copy-on-write step that every mutating member calls first. If result is shared, a fresh
      /// message is created and the old contents are merged into it, so a message already returned
      /// by BuildPartial never changes.
      /// </summary>
      private TPacketStartInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketStartInfo original = result;
          result = new TPacketStartInfo();
          // Cleared before the merge, so the PrepareBuilder call inside MergeFrom finds an owned
          // result and does not copy again.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketStartInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      public override Builder Clear() {
        // Drops all edits by pointing back at the shared default, rather than emptying a message
        // that may already have been handed out.
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      public override Builder Clone() {
        // A shared result can be shared by the clone too. A result still being edited is merged
        // into a fresh Builder, so later edits in one Builder do not reach the other.
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketStartInfo.Descriptor; }
      }

      public override TPacketStartInfo DefaultInstanceForType {
        get { return TPacketStartInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes the current result and marks it shared. Later edits on this Builder then copy it
      /// first, so the returned message keeps its contents.
      /// </summary>
      public override TPacketStartInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketStartInfo) {
          return MergeFrom((TPacketStartInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketStartInfo other) {
        // Merging the empty default would change nothing, so this skips even the copy-on-write
        // step.
        if (other == TPacketStartInfo.DefaultInstance) return this;
        PrepareBuilder();
        // Guid is overwritten only when other has it. List entries are appended after the existing
        // ones, so merging a message with 3 entries into a Builder holding 2 gives 5.
        if (other.HasGuid) {
          Guid = other.Guid;
        }
        if (other.chAndStep_.Count != 0) {
          result.chAndStep_.Add(other.chAndStep_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tag after tag until the stream ends or an end-group tag arrives. Known tags fill
      /// result directly; any other tag goes into an unknown-field set, created only when the first
      /// such tag appears and seeded with the existing unknown fields.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A reader that reports names rather than numbers yields tag 0 plus a field name. A
          // known name is swapped for its tag from the parallel table; an unknown name is kept
          // with the unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketStartInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketStartInfoFieldTags[field_ordinal];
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
              // Tag 0 without a name is not a valid field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields gathered so far are stored before returning.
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
              // Tag 10 is Guid. If the field appears twice in the input, the later value replaces
              // the earlier one.
              result.hasGuid = input.ReadBytes(ref result.guid_);
              break;
            }
            case 18: {
              // Tag 18 entries are appended to the list, each parsed against
              // TStartChlStep.DefaultInstance.
              input.ReadMessageArray(tag, field_name, result.chAndStep_, global::BTSPLUS.TStartChlStep.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        // Unknown fields are replaced only if any were met; otherwise the Builder's existing
        // unknown fields stay as they were.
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

      public Builder SetGuid(pb::ByteString value) {
        // A null value throws before any copy is made, so the Builder is left unchanged.
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasGuid = true;
        result.guid_ = value;
        return this;
      }

      public Builder ClearGuid() {
        PrepareBuilder();
        result.hasGuid = false;
        // Resets to the empty byte string, so Guid still reads as non-null after clearing.
        result.guid_ = pb::ByteString.Empty;
        return this;
      }

      public pbc::IPopsicleList<global::BTSPLUS.TStartChlStep> ChAndStepList {
        // Returns the Builder's own list, not a copy, so edits through it go straight into the
        // message being built; PrepareBuilder first makes sure that list is not a shared, frozen
        // one.
        get { return PrepareBuilder().chAndStep_; }
      }

      public int ChAndStepCount {
        // Read-only members like this one skip PrepareBuilder, because reading a shared result
        // needs no copy.
        get { return result.ChAndStepCount; }
      }

      public global::BTSPLUS.TStartChlStep GetChAndStep(int index) {
        return result.GetChAndStep(index);
      }

      public Builder SetChAndStep(int index, global::BTSPLUS.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_[index] = value;
        return this;
      }

      /// <summary>
      /// Only the message built from builderForValue at this moment is stored; the builder itself
      /// is not kept.
      /// </summary>
      public Builder SetChAndStep(int index, global::BTSPLUS.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddChAndStep(global::BTSPLUS.TStartChlStep value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.chAndStep_.Add(value);
        return this;
      }

      public Builder AddChAndStep(global::BTSPLUS.TStartChlStep.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.chAndStep_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order, after the entries already present.
      /// </summary>
      public Builder AddRangeChAndStep(scg::IEnumerable<global::BTSPLUS.TStartChlStep> values) {
        PrepareBuilder();
        result.chAndStep_.Add(values);
        return this;
      }

      public Builder ClearChAndStep() {
        PrepareBuilder();
        // Empties only the Builder's own copy of the list; messages built earlier keep their
        // entries.
        result.chAndStep_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
