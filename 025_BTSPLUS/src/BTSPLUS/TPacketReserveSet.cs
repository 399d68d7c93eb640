/*
 * Holds an immutable protobuf message made of a repeated uint list ChNo, a nested
 * TProtoStepReserve and three optional uint scalars, each of the last four paired with a has-flag
 * that decides whether it is written. Instances are filled only through the nested Builder, which
 * shares a read-only message until the first change and then copies it, so a built message never
 * changes afterwards. Parsing runs through the Builder's stream MergeFrom and then BuildParsed.
 * Writing runs through WriteTo, which first computes and caches the size. Field names and tags sit
 * in two parallel static arrays that resolve fields read by name.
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
  /// Message TPacketReserveSet of PlusCmd.proto (BTSPLUS.PlusCmd). The project does not carry that .proto file: its fields are the ones
  /// the callers use, with their types, numbered as the descriptor in that holder records them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketReserveSet : pb::GeneratedMessage<TPacketReserveSet, TPacketReserveSet.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message, frozen in the static constructor; new Builders start from it and
    /// MergeFrom skips it by reference.
    /// </summary>
    private static readonly TPacketReserveSet defaultInstance;

    /// <summary>
    /// Field names are kept in ordinal sort order, not field-number order, because MergeFrom finds
    /// them by binary search; WriteTo picks names out of this array by that sorted index.
    /// </summary>
    private static readonly string[] _tPacketReserveSetFieldNames;

    /// <summary>
    /// Wire tags parallel to the names, where tag = field number × 8 + wire type: ChNo is 1×8+0 =
    /// 8, StepReserve 2×8+2 = 18 (length-delimited) and Operation 5×8+0 = 40. A new field needs its
    /// name and tag inserted at the same sorted position.
    /// </summary>
    private static readonly uint[] _tPacketReserveSetFieldTags;

    static TPacketReserveSet() {
      defaultInstance = new TPacketReserveSet().MakeReadOnly();
      _tPacketReserveSetFieldNames = new string[] { "ChNo", "IsPresetTimeReserve", "Operation", "StepReserve", "TimeOut",  };
      _tPacketReserveSetFieldTags = new uint[] { 8, 32, 40, 18, 24,  };
      // Reading PlusCmd.Descriptor runs that class's static initialisation, so the descriptor and
      // accessor tables returned below exist; the comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.PlusCmd.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder.
    /// </summary>
    private TPacketReserveSet() { }

    public static TPacketReserveSet DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketReserveSet DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketReserveSet ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketReserveSet__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketReserveSet, TPacketReserveSet.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.PlusCmd.internal__static_BTSPLUS_TPacketReserveSet__FieldAccessorTable; }
    }

    public const int ChNoFieldNumber = 1;

    /// <summary>
    /// Backing list for ChNo; it stays mutable while a Builder owns the message, and MakeReadOnly
    /// freezes it when the message is built.
    /// </summary>
    private pbc::PopsicleList<uint> chNo_ = new pbc::PopsicleList<uint>();

    [global::System.CLSCompliant(false)]
    public scg::IList<uint> ChNoList {
      // Read-only view, so holders of a built message cannot change the list; changes go through
      // the Builder's ChNoList, AddChNo or SetChNo.
      get { return pbc::Lists.AsReadOnly(chNo_); }
    }

    public int ChNoCount {
      get { return chNo_.Count; }
    }

    [global::System.CLSCompliant(false)]
    public uint GetChNo(int index) {
      return chNo_[index];
    }

    public const int StepReserveFieldNumber = 2;

    private bool hasStepReserve;

    private global::BTSPLUS.TProtoStepReserve stepReserve_;

    public bool HasStepReserve {
      get { return hasStepReserve; }
    }

    public global::BTSPLUS.TProtoStepReserve StepReserve {
      // Falls back to the shared default TProtoStepReserve when none is stored, so reading never
      // yields null; HasStepReserve tells an unset field from an empty one.
      get { return stepReserve_ ?? global::BTSPLUS.TProtoStepReserve.DefaultInstance; }
    }

    public const int TimeOutFieldNumber = 3;

    private bool hasTimeOut;

    private uint timeOut_ = 0;

    public bool HasTimeOut {
      get { return hasTimeOut; }
    }

    /// <summary>
    /// Reads 0 when unset; HasTimeOut separates that from an explicit 0, which is still written.
    /// </summary>
    [global::System.CLSCompliant(false)]
    public uint TimeOut {
      get { return timeOut_; }
    }

    public const int IsPresetTimeReserveFieldNumber = 4;

    private bool hasIsPresetTimeReserve;

    private uint isPresetTimeReserve_ = 0;

    public bool HasIsPresetTimeReserve {
      get { return hasIsPresetTimeReserve; }
    }

    [global::System.CLSCompliant(false)]
    public uint IsPresetTimeReserve {
      get { return isPresetTimeReserve_; }
    }

    public const int OperationFieldNumber = 5;

    private bool hasOperation;

    private uint operation_ = 0;

    public bool HasOperation {
      get { return hasOperation; }
    }

    [global::System.CLSCompliant(false)]
    public uint Operation {
      get { return operation_; }
    }

    /// <summary>
    /// Always true because no field is required, so a message with nothing set can still be built
    /// and written.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Computes and caches the size first, so later SerializedSize calls reuse the memoized
      // value.
      CalcSerializedSize();
      // Names are indexed by sorted position, so field 2 (StepReserve) takes field_names[3] and
      // field 4 takes field_names[1].
      string[] field_names = _tPacketReserveSetFieldNames;
      // Fields are written in field-number order and only when set; an empty ChNo list writes
      // nothing.
      if (chNo_.Count > 0) {
        output.WriteUInt32Array(1, field_names[0], chNo_);
      }
      if (hasStepReserve) {
        output.WriteMessage(2, field_names[3], StepReserve);
      }
      if (hasTimeOut) {
        output.WriteUInt32(3, field_names[4], TimeOut);
      }
      if (hasIsPresetTimeReserve) {
        output.WriteUInt32(4, field_names[1], IsPresetTimeReserve);
      }
      if (hasOperation) {
        output.WriteUInt32(5, field_names[2], Operation);
      }
      // Fields read from the wire but unknown here are written last, so they survive a
      // parse-and-write round trip.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means not yet computed; any other value is returned as is by later calls.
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
      {
        int dataSize = 0;
        // Each element costs 1 to 5 varint bytes plus one byte for tag 8. For ChNo {1, 300}, 1
        // takes 1 byte and 300 takes 2, so dataSize is 3 and the field adds 3 + 2 = 5.
        foreach (uint element in ChNoList) {
          dataSize += pb::CodedOutputStream.ComputeUInt32SizeNoTag(element);
        }
        size += dataSize;
        size += 1 * chNo_.Count;
      }
      if (hasStepReserve) {
        // Counts the tag, the length prefix and the nested message's own size.
        size += pb::CodedOutputStream.ComputeMessageSize(2, StepReserve);
      }
      if (hasTimeOut) {
        size += pb::CodedOutputStream.ComputeUInt32Size(3, TimeOut);
      }
      if (hasIsPresetTimeReserve) {
        size += pb::CodedOutputStream.ComputeUInt32Size(4, IsPresetTimeReserve);
      }
      if (hasOperation) {
        size += pb::CodedOutputStream.ComputeUInt32Size(5, Operation);
      }
      size += UnknownFields.SerializedSize;
      // Cached so later SerializedSize and WriteTo calls skip the recount.
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload fills a fresh Builder from the input and returns the frozen message
    /// from BuildParsed; a zero tag without a name ends in InvalidProtocolBufferException.
    /// </summary>
    public static TPacketReserveSet ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketReserveSet ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a length prefix first and then only that many bytes, so several messages can follow
    /// one another on one stream.
    /// </summary>
    public static TPacketReserveSet ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketReserveSet ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Only the list needs freezing, since the scalars and StepReserve have no setters on the
    /// message itself.
    /// </summary>
    private TPacketReserveSet MakeReadOnly() {
      chNo_.MakeReadOnly();
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The new Builder shares this message until its first change, so ToBuilder alone copies
    /// nothing.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketReserveSet prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketReserveSet, TPacketReserveSet.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts out sharing the read-only default instance; nothing is copied until a change is
      /// made.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom read-only, so cloneFrom itself is never changed through this Builder.
      /// </summary>
      internal Builder(TPacketReserveSet cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is shared or already built and must not be changed; PrepareBuilder
      /// clears it after copying.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketReserveSet result;

      /// <summary>
      /// Copy-on-write step that every mutator calls first: a shared result is replaced by a fresh
      /// message with the old contents merged in. The flag is cleared before MergeFrom, so
      /// MergeFrom's own PrepareBuilder call returns at once. Example:
      /// CreateBuilder(m).SetTimeOut(7) changes only the copy and leaves m as it was.
      /// </summary>
      private TPacketReserveSet PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketReserveSet original = result;
          result = new TPacketReserveSet();
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketReserveSet MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the contents by pointing back at the shared default instance instead of clearing
      /// fields one by one.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result can be shared again; a mutable one is copied so the two Builders do not
      /// change each other's message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketReserveSet.Descriptor; }
      }

      public override TPacketReserveSet DefaultInstanceForType {
        get { return TPacketReserveSet.DefaultInstance; }
      }

      /// <summary>
      /// Freezes result and marks it read-only, so any later change on this Builder copies it first
      /// and the returned message stays as it is; a second call returns the same instance.
      /// </summary>
      public override TPacketReserveSet BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Messages of another type go through the base class's descriptor-driven merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketReserveSet) {
          return MergeFrom((TPacketReserveSet) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketReserveSet other) {
        // Merging the default instance adds nothing, so it is skipped by reference before any copy
        // is made.
        if (other == TPacketReserveSet.DefaultInstance) return this;
        PrepareBuilder();
        if (other.chNo_.Count != 0) {
          // Repeated values are appended, not replaced: merging {3} into {1, 2} gives {1, 2, 3}.
          result.chNo_.Add(other.chNo_);
        }
        if (other.HasStepReserve) {
          // The nested message is merged field by field rather than replaced.
          MergeStepReserve(other.StepReserve);
        }
        if (other.HasTimeOut) {
          // Scalars are overwritten only when set in other, so an unset TimeOut in other keeps
          // this Builder's value.
          TimeOut = other.TimeOut;
        }
        if (other.HasIsPresetTimeReserve) {
          IsPresetTimeReserve = other.IsPresetTimeReserve;
        }
        if (other.HasOperation) {
          Operation = other.Operation;
        }
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        // Reading works on a mutable copy, so what is read merges with existing fields: repeated
        // values append and later scalars win.
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from a reader that identifies fields by name. The name is
          // looked up in the sorted name array and swapped for its tag, and names not found are
          // kept as unknown fields.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketReserveSetFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketReserveSetFieldTags[field_ordinal];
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
              // Tag 0 without a name is never valid on the wire, so parsing stops with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as a group inside another
              // message; unknown fields gathered so far are kept.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // The unknown-field set is copied only when an unknown field actually appears.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Tag 10 is field 1 with wire type 2, the packed form; both forms append to the same
            // list.
            case 10:
            case 8: {
              input.ReadUInt32Array(tag, field_name, result.chNo_);
              break;
            }
            case 18: {
              // A second occurrence of field 2 merges into the nested message read earlier instead
              // of replacing it.
              global::BTSPLUS.TProtoStepReserve.Builder subBuilder = global::BTSPLUS.TProtoStepReserve.CreateBuilder();
              if (result.hasStepReserve) {
                subBuilder.MergeFrom(StepReserve);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepReserve = subBuilder.BuildPartial();
              break;
            }
            case 24: {
              // The has-flag comes from ReadUInt32's return value, so a 0 on the wire still counts
              // as set.
              result.hasTimeOut = input.ReadUInt32(ref result.timeOut_);
              break;
            }
            case 32: {
              result.hasIsPresetTimeReserve = input.ReadUInt32(ref result.isPresetTimeReserve_);
              break;
            }
            case 40: {
              result.hasOperation = input.ReadUInt32(ref result.operation_);
              break;
            }
          }
        }

        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      [global::System.CLSCompliant(false)]
      public pbc::IPopsicleList<uint> ChNoList {
        // Returns the live list of the mutable copy, so changes through it go straight into the
        // message; a reference kept past BuildPartial points at the built message's frozen list.
        get { return PrepareBuilder().chNo_; }
      }

      public int ChNoCount {
        // Reads result directly without copying, since reading cannot change a shared message.
        get { return result.ChNoCount; }
      }

      [global::System.CLSCompliant(false)]
      public uint GetChNo(int index) {
        return result.GetChNo(index);
      }

      [global::System.CLSCompliant(false)]
      public Builder SetChNo(int index, uint value) {
        PrepareBuilder();
        result.chNo_[index] = value;
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddChNo(uint value) {
        PrepareBuilder();
        result.chNo_.Add(value);
        return this;
      }

      [global::System.CLSCompliant(false)]
      public Builder AddRangeChNo(scg::IEnumerable<uint> values) {
        PrepareBuilder();
        result.chNo_.Add(values);
        return this;
      }

      public Builder ClearChNo() {
        PrepareBuilder();
        result.chNo_.Clear();
        return this;
      }

      public bool HasStepReserve {
        get { return result.hasStepReserve; }
      }

      public global::BTSPLUS.TProtoStepReserve StepReserve {
        get { return result.StepReserve; }
        set { SetStepReserve(value); }
      }

      /// <summary>
      /// null is rejected before anything is copied; the value is stored as given and replaces any
      /// earlier one.
      /// </summary>
      public Builder SetStepReserve(global::BTSPLUS.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = value;
        return this;
      }

      /// <summary>
      /// Builds builderForValue at once, so later changes to that builder do not reach this
      /// message.
      /// </summary>
      public Builder SetStepReserve(global::BTSPLUS.TProtoStepReserve.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepReserve = true;
        result.stepReserve_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default nested message is already stored, value is merged into it through a
      /// TProtoStepReserve builder; otherwise value is stored as is. Either way the field ends up
      /// set.
      /// </summary>
      public Builder MergeStepReserve(global::BTSPLUS.TProtoStepReserve value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepReserve &&
            result.stepReserve_ != global::BTSPLUS.TProtoStepReserve.DefaultInstance) {
            result.stepReserve_ = global::BTSPLUS.TProtoStepReserve.CreateBuilder(result.stepReserve_).MergeFrom(value).BuildPartial();
        } else {
          result.stepReserve_ = value;
        }
        result.hasStepReserve = true;
        return this;
      }

      /// <summary>
      /// Resets the flag and drops the nested message, so StepReserve reads the default instance
      /// again and WriteTo skips field 2.
      /// </summary>
      public Builder ClearStepReserve() {
        PrepareBuilder();
        result.hasStepReserve = false;
        result.stepReserve_ = null;
        return this;
      }

      public bool HasTimeOut {
        get { return result.hasTimeOut; }
      }

      [global::System.CLSCompliant(false)]
      public uint TimeOut {
        get { return result.TimeOut; }
        set { SetTimeOut(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetTimeOut(uint value) {
        PrepareBuilder();
        result.hasTimeOut = true;
        result.timeOut_ = value;
        return this;
      }

      /// <summary>
      /// Clears the flag as well as the value, so the field is left out of WriteTo; setting 0
      /// instead would keep it written.
      /// </summary>
      public Builder ClearTimeOut() {
        PrepareBuilder();
        result.hasTimeOut = false;
        result.timeOut_ = 0;
        return this;
      }

      public bool HasIsPresetTimeReserve {
        get { return result.hasIsPresetTimeReserve; }
      }

      [global::System.CLSCompliant(false)]
      public uint IsPresetTimeReserve {
        get { return result.IsPresetTimeReserve; }
        set { SetIsPresetTimeReserve(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetIsPresetTimeReserve(uint value) {
        PrepareBuilder();
        result.hasIsPresetTimeReserve = true;
        result.isPresetTimeReserve_ = value;
        return this;
      }

      /// <summary>
      /// Like ClearTimeOut, this resets both flag and value, so field 4 is no longer written.
      /// </summary>
      public Builder ClearIsPresetTimeReserve() {
        PrepareBuilder();
        result.hasIsPresetTimeReserve = false;
        result.isPresetTimeReserve_ = 0;
        return this;
      }

      public bool HasOperation {
        get { return result.hasOperation; }
      }

      [global::System.CLSCompliant(false)]
      public uint Operation {
        get { return result.Operation; }
        set { SetOperation(value); }
      }

      [global::System.CLSCompliant(false)]
      public Builder SetOperation(uint value) {
        PrepareBuilder();
        result.hasOperation = true;
        result.operation_ = value;
        return this;
      }

      /// <summary>
      /// Resets both flag and value, so field 5 is no longer written.
      /// </summary>
      public Builder ClearOperation() {
        PrepareBuilder();
        result.hasOperation = false;
        result.operation_ = 0;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
