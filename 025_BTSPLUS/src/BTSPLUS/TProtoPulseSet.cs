/*
 * Holds a pulse set as a protocol buffer message: an optional cycle number and an optional pulse
 * type, both unsigned integers, plus a repeated list of TProtoPulseCont entries stored as nested
 * messages. It uses the same read-only message and copy-on-write Builder as TProtoPulseCont.
 * Parsing goes through a fresh Builder and BuildParsed, the first change copies a shared instance,
 * and building freezes it again. Entries are parsed against TProtoPulseCont.DefaultInstance and
 * written as length-prefixed nested messages, so each entry's size counts toward this message's
 * cached size.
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
  /// Message TProtoPulseSet of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoPulseSet : pb::GeneratedMessage<TProtoPulseSet, TProtoPulseSet.Builder>, ProtoInterface {
    /// <summary>
    /// Shared, empty, read-only instance used as every builder's starting point and skipped by
    /// Builder.MergeFrom.
    /// </summary>
    private static readonly TProtoPulseSet defaultInstance;

    /// <summary>
    /// Sorted ordinally for the BinarySearch in Builder.MergeFrom. PulseCont comes before
    /// PulseCycleNum because 'o' sorts before 'y'.
    /// </summary>
    private static readonly string[] _tProtoPulseSetFieldNames;

    /// <summary>
    /// Tags in the same order as the names: PulseCont is field 4 length-delimited, 4*8+2 = 34;
    /// PulseCycleNum is field 2 as a varint, 2*8 = 16; PulseType is field 3 as a varint, 3*8 = 24.
    /// </summary>
    private static readonly uint[] _tProtoPulseSetFieldTags;

    static TProtoPulseSet() {
      defaultInstance = new TProtoPulseSet().MakeReadOnly();
      _tProtoPulseSetFieldNames = new string[] { "PulseCont", "PulseCycleNum", "PulseType",  };
      _tProtoPulseSetFieldTags = new uint[] { 34, 16, 24,  };
      // Reads StepInfo.Descriptor only so that StepInfo's static setup runs before Descriptor and
      // InternalFieldAccessors read from it; the result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    private TProtoPulseSet() { }

    public static TProtoPulseSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoPulseSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoPulseSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPulseSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoPulseSet, TProtoPulseSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoPulseSet__FieldAccessorTable; }
    }

    public const int PulseCycleNumFieldNumber = 2;

    /// <summary>
    /// WriteTo and MergeFrom go by this flag, so a cycle number set to 0 is still written and
    /// merged.
    /// </summary>
    private bool hasPulseCycleNum;

    private uint pulseCycleNum_ = 0;

    public bool HasPulseCycleNum {
      get { return hasPulseCycleNum; }
    }

    [global::System.CLSCompliant(false)]
    public uint PulseCycleNum {
      get { return pulseCycleNum_; }
    }

    public const int PulseTypeFieldNumber = 3;

    private bool hasPulseType;

    private uint pulseType_ = 0;

    public bool HasPulseType {
      get { return hasPulseType; }
    }

    [global::System.CLSCompliant(false)]
    public uint PulseType {
      get { return pulseType_; }
    }

    public const int PulseContFieldNumber = 4;

    /// <summary>
    /// Entries are messages that were already built. This list is frozen by MakeReadOnly when the
    /// set is built and is handed out only as a read-only view.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoPulseCont> pulseCont_ = new pbc::PopsicleList<global::BTSPLUS.TProtoPulseCont>();

    public scg::IList<global::BTSPLUS.TProtoPulseCont> PulseContList {
      get { return pbc::Lists.AsReadOnly(pulseCont_); }
    }

    public int PulseContCount {
      get { return pulseCont_.Count; }
    }

    public global::BTSPLUS.TProtoPulseCont GetPulseCont(int index) {
      return pulseCont_[index];
    }

    /// <summary>
    /// No field is required, so this always reports true.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before writing; the return value isn't used here.
      CalcSerializedSize();
      string[] field_names = _tProtoPulseSetFieldNames;
      if (hasPulseCycleNum) {
        // Names are in sort order, so field 2, PulseCycleNum, is entry 1.
        output.WriteUInt32(2, field_names[1], PulseCycleNum);
      }
      if (hasPulseType) {
        output.WriteUInt32(3, field_names[2], PulseType);
      }
      if (pulseCont_.Count > 0) {
        // Each entry is written under field number 4 as a nested message.
        output.WriteMessageArray(4, field_names[0], pulseCont_);
      }
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size hasn't been worked out yet.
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
    /// Sums the set fields, every entry and the unknown fields, then caches the total.
    /// PulseCycleNum 300 needs a tag byte and two varint bytes, 1 + 2 = 3. An entry whose own size
    /// is 10 adds a tag byte, a one-byte length and its body, 1 + 1 + 10 = 12.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      size = 0;
      if (hasPulseCycleNum) {
        size += pb::CodedOutputStream.ComputeUInt32Size(2, PulseCycleNum);
      }
      if (hasPulseType) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, PulseType);
      }
      // An empty list adds nothing.
      foreach (global::BTSPLUS.TProtoPulseCont element in PulseContList) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, element);
      }
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    public static TProtoPulseSet ParseFrom(pb::ByteString data) {
      // Every ParseFrom overload reads into a fresh builder and returns a read-only message from
      // BuildParsed.
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoPulseSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TProtoPulseSet ParseDelimitedFrom(global::System.IO.Stream input) {
      // Reads a length prefix first and then only that many bytes, so messages can follow each
      // other in one stream.
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoPulseSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes only the entry list; the entries in it were built before they were added.
    /// </summary>
    private TProtoPulseSet MakeReadOnly() {
      pulseCont_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new builder shares this instance until its first change.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TProtoPulseSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoPulseSet, TProtoPulseSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared default, marked read-only, so the first change copies it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom until the first change; cloneFrom is never modified.
      /// </summary>
      internal Builder(TProtoPulseSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with other code, so it must be copied before it is
      /// changed.
      /// </summary>
      private bool resultIsReadOnly;

      private TProtoPulseSet result;

      /// <summary>
      /// Copy-on-write step called before every change. The flag is cleared before MergeFrom,
      /// because MergeFrom calls PrepareBuilder again and would otherwise recurse.
      /// </summary>
      private TProtoPulseSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoPulseSet original = result;
          result = new TProtoPulseSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TProtoPulseSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Points back at the shared default; nothing is copied until the next change.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result is shared by both builders; a private one is copied so that the two
      /// builders change separately.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoPulseSet.Descriptor; }
      }

      public override TProtoPulseSet DefaultInstanceForType {
        get { return TProtoPulseSet.DefaultInstance; }
      }

      /// <summary>
      /// Freezes and returns the current instance and marks it as shared. Later setters then work
      /// on a fresh copy, and the returned set doesn't change.
      /// </summary>
      public override TProtoPulseSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoPulseSet) {
          return MergeFrom((TProtoPulseSet) other);
        } else {
          // Messages of another type go to the base class's general merge.
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Cycle number and pulse type are overwritten only where other has them set. Entries of
      /// other are appended after the current ones as the same objects, so merging [a] into [b]
      /// gives [b, a].
      /// </summary>
      public override Builder MergeFrom(TProtoPulseSet other) {
        if (other == TProtoPulseSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasPulseCycleNum) {
          PulseCycleNum = other.PulseCycleNum;
        }
        if (other.HasPulseType) {
          PulseType = other.PulseType;
        }
        if (other.pulseCont_.Count != 0) {
          result.pulseCont_.Add(other.pulseCont_);
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag closes this message, keeping unknown
      /// tags in unknownFields, which becomes UnknownFields on either exit.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name gives the field by name. The sorted table maps that name to its
          // tag, and an unmatched name becomes an unknown field.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoPulseSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoPulseSetFieldTags[field_ordinal];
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
              // A zero tag without a name is not a valid field.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // Ends parsing when this message is read as a group inside another, leaving the rest
              // of the input to the caller.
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
            case 16: {
              // ReadUInt32 reports whether it read a value, and that becomes the has-flag.
              result.hasPulseCycleNum = input.ReadUInt32(ref result.pulseCycleNum_);
              break;
            }
            case 24: {
              result.hasPulseType = input.ReadUInt32(ref result.pulseType_);
              break;
            }
            case 34: {
              // Reads one length-delimited entry against TProtoPulseCont.DefaultInstance and
              // appends it. Entries keep the order in which their tags appear.
              input.ReadMessageArray(tag, field_name, result.pulseCont_, global::BTSPLUS.TProtoPulseCont.DefaultInstance, extensionRegistry);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      public bool HasPulseCycleNum {
        get { return result.hasPulseCycleNum; }
      }

      [global::System.CLSCompliant(false)]
      public uint PulseCycleNum {
        get { return result.PulseCycleNum; }
        // Setting through the property marks the field as set, even for 0.
        set { SetPulseCycleNum(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPulseCycleNum(uint value) {
        PrepareBuilder();
        result.hasPulseCycleNum = true;
        result.pulseCycleNum_ = value;
        return this;
      }

      /// <summary>
      /// Clears flag and value, so the field drops out of WriteTo and of later merges.
      /// </summary>
      public Builder ClearPulseCycleNum() {
        PrepareBuilder();
        result.hasPulseCycleNum = false;
        result.pulseCycleNum_ = 0;
        return this;
      }

      public bool HasPulseType {
        get { return result.hasPulseType; }
      }

      [global::System.CLSCompliant(false)]
      public uint PulseType {
        get { return result.PulseType; }
        set { SetPulseType(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetPulseType(uint value) {
        PrepareBuilder();
        result.hasPulseType = true;
        result.pulseType_ = value;
        return this;
      }

      public Builder ClearPulseType() {
        PrepareBuilder();
        result.hasPulseType = false;
        result.pulseType_ = 0;
        return this;
      }

      /// <summary>
      /// Makes the result private and hands out the live list; edits through it change the set
      /// being built.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoPulseCont> PulseContList {
        get { return PrepareBuilder().pulseCont_; }
      }

      public int PulseContCount {
        get { return result.PulseContCount; }
      }

      public global::BTSPLUS.TProtoPulseCont GetPulseCont(int index) {
        return result.GetPulseCont(index);
      }

      /// <summary>
      /// value is checked before PrepareBuilder, so a null call throws without copying. index must
      /// be an existing position.
      /// </summary>
      public Builder SetPulseCont(int index, global::BTSPLUS.TProtoPulseCont value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pulseCont_[index] = value;
        return this;
      }

      /// <summary>
      /// Build() stores a frozen snapshot, so later changes to builderForValue don't reach this
      /// list.
      /// </summary>
      public Builder SetPulseCont(int index, global::BTSPLUS.TProtoPulseCont.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.pulseCont_[index] = builderForValue.Build();
        return this;
      }

      public Builder AddPulseCont(global::BTSPLUS.TProtoPulseCont value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.pulseCont_.Add(value);
        return this;
      }

      /// <summary>
      /// The entry is built here, so later changes to builderForValue don't affect the stored
      /// entry.
      /// </summary>
      public Builder AddPulseCont(global::BTSPLUS.TProtoPulseCont.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.pulseCont_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every item of values, in order, after the current entries.
      /// </summary>
      public Builder AddRangePulseCont(scg::IEnumerable<global::BTSPLUS.TProtoPulseCont> values) {
        PrepareBuilder();
        result.pulseCont_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties the entry list; cycle number and pulse type are kept.
      /// </summary>
      public Builder ClearPulseCont() {
        PrepareBuilder();
        result.pulseCont_.Clear();
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
