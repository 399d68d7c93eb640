/*
 * Holds one optional unsigned Index and two repeated unsigned lists, Level and Signal, as an
 * immutable protocol-buffer message with a mutable Builder. The static ParseFrom overloads fill a
 * fresh Builder from bytes or a stream and then freeze the result. WriteTo emits only the fields
 * that are set or non-empty, followed by any unknown fields kept from parsing. The Builder shares
 * a read-only message until its first change and then copies it, so a built instance never changes
 * afterwards. A sorted name table and a parallel tag table let the parser map named fields to wire
 * tags.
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
  /// Message TExternalDevPlcInfo of ThermostatMap.proto (BTSPLUS.ThermostatMap), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TExternalDevPlcInfo : pb::GeneratedMessage<TExternalDevPlcInfo, TExternalDevPlcInfo.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, empty, frozen instance. Builders start from it, and MergeFrom compares against it by
    /// reference to skip merges that would change nothing.
    /// </summary>
    private static readonly TExternalDevPlcInfo defaultInstance;

    /// <summary>
    /// Field names must stay in ordinal sort order, because the parser looks them up with
    /// Array.BinarySearch. When fields are added, keep this order and keep the tag table aligned
    /// with it.
    /// </summary>
    private static readonly string[] _tExternalDevPlcInfoFieldNames;

    /// <summary>
    /// Wire tags run parallel to the name table, each being the field number times 8 plus the wire
    /// type: Index 1*8+0=8, Level 2*8+0=16 and Signal 3*8+0=24, all varint.
    /// </summary>
    private static readonly uint[] _tExternalDevPlcInfoFieldTags;

    static TExternalDevPlcInfo() {
      defaultInstance = new TExternalDevPlcInfo().MakeReadOnly();
      _tExternalDevPlcInfoFieldNames = new string[] { "Index", "Level", "Signal",  };
      _tExternalDevPlcInfoFieldTags = new uint[] { 8, 16, 24,  };
      // Reading ThermostatMap.Descriptor makes sure that class's static initialization has run, so
      // the descriptor and accessor table used below exist. The comparison result itself is
      // discarded.
      object.ReferenceEquals(global::BTSPLUS.ThermostatMap.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the default instance or from a Builder.
    /// </summary>
    private TExternalDevPlcInfo() { }

    public static TExternalDevPlcInfo DefaultInstance {
      get { return defaultInstance; }
    }

    public override TExternalDevPlcInfo DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TExternalDevPlcInfo ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDevPlcInfo__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TExternalDevPlcInfo, TExternalDevPlcInfo.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.ThermostatMap.internal__static_BTSPLUS_TExternalDevPlcInfo__FieldAccessorTable; }
    }

    public const int IndexFieldNumber = 1;

    /// <summary>
    /// The presence flag is kept apart from the value, so an Index explicitly set to 0 is still
    /// written, while an unset one is left out.
    /// </summary>
    private bool hasIndex;

    private uint index_ = 0;

    public bool HasIndex {
      get { return hasIndex; }
    }

    [global::System.CLSCompliant(false)]
    public uint Index {
      get { return index_; }
    }

    public const int LevelFieldNumber = 2;

    /// <summary>
    /// Frozen by MakeReadOnly when the message is built; until then the Builder appends to it
    /// directly.
    /// </summary>
    private pbc::PopsicleList<uint> level_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> LevelList {
      // Callers get a read-only view, so the message's list cannot be changed through this
      // property.
      get { return pbc::Lists.AsReadOnly(level_); }
    }

    public int LevelCount {
      get { return level_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetLevel(int index) {
      // The index must lie in 0 to LevelCount - 1.
      return level_[index];
    }

    public const int SignalFieldNumber = 3;

    private pbc::PopsicleList<uint> signal_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> SignalList {
      get { return pbc::Lists.AsReadOnly(signal_); }
    }

    public int SignalCount {
      get { return signal_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetSignal(int index) {
      return signal_[index];
    }

    public override bool IsInitialized {
      get {
        // No field is checked, so every instance, even an empty one, counts as initialized and
        // building never fails on that ground.
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills the size memo before writing, so later SerializedSize reads are served from it.
      CalcSerializedSize();
      string[] field_names = _tExternalDevPlcInfoFieldNames;
      // Empty lists write nothing at all, so a message with no Index and no list entries produces
      // only its unknown fields.
      if (hasIndex) {
        output.WriteUInt32(1, field_names[0], Index);
      }
      if (level_.Count > 0) {
        output.WriteUInt32Array(2, field_names[1], level_);
      }
      if (signal_.Count > 0) {
        output.WriteUInt32Array(3, field_names[2], signal_);
      }
      // Unknown fields kept from parsing are written back last, so data carrying fields this class
      // does not know survives a read followed by a rewrite.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 marks the size as not yet computed; any other value is returned as is.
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
    /// Adds the tagged size of Index, each list's varint data plus one tag byte per element, and
    /// the unknown fields. Example: Index 5 takes 2 bytes, and Level {1, 300} takes 1+2 data bytes
    /// plus 2 tag bytes, which is 5. With no Signal and no unknown fields the total is 7.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasIndex) {
        size += pb::CodedOutputStream.ComputeUInt32Size(1, Index);
      }
      {
        int dataSize = 0;
        foreach (uint element in LevelList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        // Tags 16 and 24 each fit in a single varint byte, hence 1 byte per element.
        size += 1 * level_.Count;
      }
      {
        int dataSize = 0;
        foreach (uint element in SignalList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * signal_.Count;
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TExternalDevPlcInfo ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload merges into a fresh Builder and calls BuildParsed, so the
      // returned message is frozen; malformed input surfaces as an exception from the merge.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can be read
    /// one after another from one stream.
    /// </summary>
    public static TExternalDevPlcInfo ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TExternalDevPlcInfo ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists in place and returns the same instance. It is called once by the type
    /// initializer and again by each BuildPartial that has changes.
    /// </summary>
    private TExternalDevPlcInfo MakeReadOnly() {
      level_.MakeReadOnly();
      signal_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this instance until its first change, so ToBuilder makes no copy.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TExternalDevPlcInfo prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TExternalDevPlcInfo, TExternalDevPlcInfo.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the frozen default instance; resultIsReadOnly makes the first change
      /// copy it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      internal Builder(TExternalDevPlcInfo cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with built messages or with the default instance, and so
      /// must not be changed.
      /// </summary>
      private bool resultIsReadOnly;

      private TExternalDevPlcInfo result;

      /// <summary>
      /// Copy on write: on the first change a fresh instance replaces the shared one and the old
      /// contents are merged in. The flag is cleared before MergeFrom because MergeFrom calls
      /// PrepareBuilder again, which would otherwise copy again without end.
      /// </summary>
      private TExternalDevPlcInfo PrepareBuilder() {
        if (resultIsReadOnly) {
          TExternalDevPlcInfo original = result;
          result = new TExternalDevPlcInfo();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TExternalDevPlcInfo MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops everything, unknown fields included, by going back to the shared default instance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can simply be shared again. A result that is being changed is copied into
      /// a new Builder, so the two builders never affect each other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TExternalDevPlcInfo.Descriptor; }
      }

      public override TExternalDevPlcInfo DefaultInstanceForType {
        get { return TExternalDevPlcInfo.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and hands out the current result. The flag makes the next change on this Builder
      /// copy first, so the returned message stays as it is; calling this twice with no change in
      /// between returns the same instance.
      /// </summary>
      public override TExternalDevPlcInfo BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TExternalDevPlcInfo) {
          return MergeFrom((TExternalDevPlcInfo) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TExternalDevPlcInfo other) {
        // Reference comparison: merging the empty default changes nothing and avoids a copy.
        if (other == TExternalDevPlcInfo.DefaultInstance) return this;
        PrepareBuilder();
        // A set Index in other overwrites this one. Lists are appended to, not replaced, so Level
        // {1, 2} merged with Level {3} gives {1, 2, 3}.
        if (other.HasIndex) {
          Index = other.Index;
        }
        if (other.level_.Count != 0) {
          result.level_.Add(other.level_);
        }
        if (other.signal_.Count != 0) {
          result.signal_.Add(other.signal_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes an enclosing group. Known tags
      /// fill result directly. Anything else goes to an unknown-field set that is built lazily from
      /// the existing unknown fields, so earlier ones are kept, and that set is stored only on the
      /// way out.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // Inputs that name fields instead of numbering them give tag 0 with a name. A known name
          // is turned into its tag through the sorted tables; an unknown name is kept as an
          // unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tExternalDevPlcInfoFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tExternalDevPlcInfoFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // Reached only for tag 0 without a name, which is not a valid tag.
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
            // Only these tags count as known; field 1 sent with another wire type lands in default
            // and is kept as an unknown field.
            case 8: {
              // ReadUInt32 reports whether a value was read, and that report becomes the presence
              // flag.
              result.hasIndex = input.ReadUInt32(ref result.index_);
              break;
            }
            // 18 is field 2 with wire type 2, a packed block of varints, while 16 is a single
            // varint, so both layouts append to the same list; 26 and 24 do the same for Signal.
            case 18:
            case 16: {
              input.ReadUInt32Array(tag, field_name, result.level_);
              break;
            }
            case 26:
            case 24: {
              input.ReadUInt32Array(tag, field_name, result.signal_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasIndex {
        get { return result.hasIndex; }
      }

      [global::System.CLSCompliant(false)]
      public uint Index {
        get { return result.Index; }
        set { SetIndex(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIndex(uint value) {
        PrepareBuilder();
        result.hasIndex = true;
        result.index_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value, so Index reads 0 and is no longer written.
      /// </summary>
      public Builder ClearIndex() {
        PrepareBuilder();
        result.hasIndex = false;
        result.index_ = 0;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> LevelList {
        // Returns the live list inside result, not a copy, so changes made through it go straight
        // into the message being built. A reference kept across BuildPartial points at the frozen
        // list of the built message.
        get { return PrepareBuilder().level_; }
      }

      public int LevelCount {
        get { return result.LevelCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetLevel(int index) {
        return result.GetLevel(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetLevel(int index, uint value) {
        PrepareBuilder();
        result.level_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddLevel(uint value) {
        PrepareBuilder();
        result.level_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeLevel(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        // Appends all values after the existing entries, keeping their order.
        result.level_.Add(values);
        return this;
      }

      public Builder ClearLevel() {
        PrepareBuilder();
        result.level_.Clear();
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> SignalList {
        get { return PrepareBuilder().signal_; }
      }

      public int SignalCount {
        get { return result.SignalCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetSignal(int index) {
        return result.GetSignal(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetSignal(int index, uint value) {
        PrepareBuilder();
        result.signal_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddSignal(uint value) {
        PrepareBuilder();
        result.signal_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeSignal(scg::IEnumerable<uint> values) {
        // Appends values after the existing Signal entries, as AddRangeLevel does for Level.
        PrepareBuilder();
        result.signal_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only Signal; Index, Level and unknown fields are kept.
      /// </summary>
      public Builder ClearSignal() {
        PrepareBuilder();
        result.signal_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
