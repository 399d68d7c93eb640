/*
 * Defines the TProtoStepRecord protocol buffer message and its mutable Builder. The message holds
 * thirteen optional wrapper-typed values (UInt32Value or FloatValue) and two repeated fields: a
 * list of floats and a list of TProtoSegRecord messages. Data comes in through the static
 * ParseFrom overloads or through Builder setters, and both paths change a private message owned by
 * a Builder until BuildPartial or BuildParsed freezes it and hands it out. Each optional field
 * pairs a has-flag with a nullable backing field, and its getter falls back to the wrapper type's
 * DefaultInstance. Writing walks the fields in field-number order against a memoized size, parsing
 * dispatches on wire tags, and anything unrecognised is kept in UnknownFields.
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
  /// Message TProtoStepRecord of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepRecord : pb::GeneratedMessage<TProtoStepRecord, TProtoStepRecord.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty, frozen message that DefaultInstance returns and that a new Builder starts
    /// from. Builder.MergeFrom also compares against it with == so it can skip merges that would
    /// add nothing.
    /// </summary>
    private static readonly TProtoStepRecord defaultInstance;

    /// <summary>
    /// Names are held in ordinal sorted order so MergeFrom can BinarySearch them, and a name's
    /// index is also the index of its tag in _tProtoStepRecordFieldTags. WriteTo picks names by
    /// that index; for example, field_names[6] is "Interval".
    /// </summary>
    private static readonly string[] _tProtoStepRecordFieldNames;

    /// <summary>
    /// Wire tags parallel to the names, each equal to field number &lt;&lt; 3 | wire type.
    /// "AuxTemp" at index 0 has tag 50 = 6 &lt;&lt; 3 | 2 (length-delimited message), and "PlatVol"
    /// at index 9 has tag 37 = 4 &lt;&lt; 3 | 5 (one fixed 32-bit float).
    /// </summary>
    private static readonly uint[] _tProtoStepRecordFieldTags;

    static TProtoStepRecord() {
      // The default instance is frozen as soon as it is created, so its two lists reject any
      // change made through the shared reference.
      defaultInstance = new TProtoStepRecord().MakeReadOnly();
      _tProtoStepRecordFieldNames = new string[] { "AuxTemp", "AuxVol", "DetalCur", "DetalVol", "FinishInterval", "FinishTime", "Interval", "PauseInterval", "PauseTime", "PlatVol", "ProtectInterval", "ProtectTime", "Seg", "StopInterval", "StopTime",  };
      _tProtoStepRecordFieldTags = new uint[] { 50, 42, 18, 26, 122, 90, 10, 114, 82, 37, 106, 66, 74, 98, 58,  };
      // Touches StepInfo.Descriptor only for its side effect and throws away the comparison
      // result. Reading a static member runs StepInfo's type initializer, so the internal__static
      // descriptor and accessor table read by Descriptor and InternalFieldAccessors below are
      // ready before use.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static constructor and from Builder.PrepareBuilder,
    /// which fills a new instance field by field.
    /// </summary>
    private TProtoStepRecord() { }

    public static TProtoStepRecord DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepRecord DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepRecord ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      // Descriptor that StepInfo holds for this message; DescriptorForType on the Builder returns
      // the same object.
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepRecord__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepRecord, TProtoStepRecord.Builder> InternalFieldAccessors {
      // Accessor table from StepInfo that the base class uses for field access by descriptor
      // instead of through the typed members here.
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepRecord__FieldAccessorTable; }
    }

    /// <summary>
    /// Field number 1, the number WriteTo and CalcSerializedSize pass for Interval; on the wire it
    /// appears as tag 10 (1 &lt;&lt; 3 | 2).
    /// </summary>
    public const int IntervalFieldNumber = 1;

    /// <summary>
    /// Set only by Builder set and merge calls, and cleared only by ClearInterval. This flag, not
    /// whether interval_ is null, decides whether the field is written, sized and merged.
    /// </summary>
    private bool hasInterval;

    /// <summary>
    /// Null until a Builder sets it; ClearInterval puts it back to null.
    /// </summary>
    private global::google.protobuf.UInt32Value interval_;

    public bool HasInterval {
      get { return hasInterval; }
    }

    public global::google.protobuf.UInt32Value Interval {
      // Never returns null: an unset field reads as UInt32Value.DefaultInstance, so only
      // HasInterval tells an unset field from one set to a default-valued wrapper.
      get { return interval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int DetalCurFieldNumber = 2;

    /// <summary>
    /// DetalCur (field 2, tag 18) and DetalVol (field 3, tag 26) follow the same flag-plus-nullable
    /// pattern as Interval, but hold FloatValue.
    /// </summary>
    private bool hasDetalCur;

    private global::google.protobuf.FloatValue detalCur_;

    public bool HasDetalCur {
      get { return hasDetalCur; }
    }

    public global::google.protobuf.FloatValue DetalCur {
      get { return detalCur_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int DetalVolFieldNumber = 3;

    private bool hasDetalVol;

    private global::google.protobuf.FloatValue detalVol_;

    public bool HasDetalVol {
      get { return hasDetalVol; }
    }

    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// The only repeated scalar field; its tag 37 marks one unpacked float per entry.
    /// </summary>
    public const int PlatVolFieldNumber = 4;

    /// <summary>
    /// Starts empty for every instance. MakeReadOnly freezes it when the owning message is built,
    /// so after that only a Builder's private copy can change.
    /// </summary>
    private pbc::PopsicleList<float> platVol_ = new pbc::PopsicleList<float>();

    public scg::IList<float> PlatVolList {
      // Wrapped read-only, so callers cannot change a built message's floats through this
      // property.
      get { return pbc::Lists.AsReadOnly(platVol_); }
    }

    public int PlatVolCount {
      // Counts the entries of the backing list; the count is 0 for a message that never had floats
      // added.
      get { return platVol_.Count; }
    }

    /// <summary>
    /// Reads straight from the backing list; valid indexes run from 0 to PlatVolCount - 1.
    /// </summary>
    public float GetPlatVol(int index) {
      return platVol_[index];
    }

    public const int AuxVolFieldNumber = 5;

    /// <summary>
    /// AuxVol (field 5, tag 42) and AuxTemp (field 6, tag 50) are FloatValue fields with the same
    /// has-flag rules as DetalCur.
    /// </summary>
    private bool hasAuxVol;

    private global::google.protobuf.FloatValue auxVol_;

    public bool HasAuxVol {
      get { return hasAuxVol; }
    }

    public global::google.protobuf.FloatValue AuxVol {
      get { return auxVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int AuxTempFieldNumber = 6;

    private bool hasAuxTemp;

    private global::google.protobuf.FloatValue auxTemp_;

    public bool HasAuxTemp {
      get { return hasAuxTemp; }
    }

    public global::google.protobuf.FloatValue AuxTemp {
      get { return auxTemp_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    public const int StopTimeFieldNumber = 7;

    /// <summary>
    /// StopTime (field 7, tag 58) and ProtectTime (field 8, tag 66) are UInt32Value fields handled
    /// like Interval.
    /// </summary>
    private bool hasStopTime;

    private global::google.protobuf.UInt32Value stopTime_;

    public bool HasStopTime {
      get { return hasStopTime; }
    }

    public global::google.protobuf.UInt32Value StopTime {
      get { return stopTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ProtectTimeFieldNumber = 8;

    private bool hasProtectTime;

    private global::google.protobuf.UInt32Value protectTime_;

    public bool HasProtectTime {
      get { return hasProtectTime; }
    }

    public global::google.protobuf.UInt32Value ProtectTime {
      get { return protectTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 9 holds whole TProtoSegRecord messages, each written as its own length-delimited entry
    /// with tag 74 (9 &lt;&lt; 3 | 2).
    /// </summary>
    public const int SegFieldNumber = 9;

    /// <summary>
    /// Frozen together with platVol_ by MakeReadOnly; the list is frozen, but the element messages
    /// are not copied.
    /// </summary>
    private pbc::PopsicleList<global::BTSPLUS.TProtoSegRecord> seg_ = new pbc::PopsicleList<global::BTSPLUS.TProtoSegRecord>();

    public scg::IList<global::BTSPLUS.TProtoSegRecord> SegList {
      // Read-only view; SegCount and GetSeg read the same backing list.
      get { return pbc::Lists.AsReadOnly(seg_); }
    }

    public int SegCount {
      get { return seg_.Count; }
    }

    public global::BTSPLUS.TProtoSegRecord GetSeg(int index) {
      return seg_[index];
    }

    public const int PauseTimeFieldNumber = 10;

    /// <summary>
    /// PauseTime (10, tag 82), FinishTime (11, tag 90), StopInterval (12, tag 98), ProtectInterval
    /// (13, tag 106), PauseInterval (14, tag 114) and FinishInterval (15, tag 122) repeat the
    /// UInt32Value pattern.
    /// </summary>
    private bool hasPauseTime;

    private global::google.protobuf.UInt32Value pauseTime_;

    public bool HasPauseTime {
      get { return hasPauseTime; }
    }

    public global::google.protobuf.UInt32Value PauseTime {
      get { return pauseTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int FinishTimeFieldNumber = 11;

    private bool hasFinishTime;

    private global::google.protobuf.UInt32Value finishTime_;

    public bool HasFinishTime {
      get { return hasFinishTime; }
    }

    public global::google.protobuf.UInt32Value FinishTime {
      get { return finishTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int StopIntervalFieldNumber = 12;

    private bool hasStopInterval;

    private global::google.protobuf.UInt32Value stopInterval_;

    public bool HasStopInterval {
      get { return hasStopInterval; }
    }

    public global::google.protobuf.UInt32Value StopInterval {
      get { return stopInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int ProtectIntervalFieldNumber = 13;

    private bool hasProtectInterval;

    private global::google.protobuf.UInt32Value protectInterval_;

    public bool HasProtectInterval {
      get { return hasProtectInterval; }
    }

    public global::google.protobuf.UInt32Value ProtectInterval {
      get { return protectInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    public const int PauseIntervalFieldNumber = 14;

    private bool hasPauseInterval;

    private global::google.protobuf.UInt32Value pauseInterval_;

    public bool HasPauseInterval {
      get { return hasPauseInterval; }
    }

    public global::google.protobuf.UInt32Value PauseInterval {
      get { return pauseInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// The highest field number here. Its tag, 122, is still under 128, so every tag of this
    /// message fits in one varint byte, which the float size count in CalcSerializedSize relies on.
    /// </summary>
    public const int FinishIntervalFieldNumber = 15;

    private bool hasFinishInterval;

    private global::google.protobuf.UInt32Value finishInterval_;

    public bool HasFinishInterval {
      get { return hasFinishInterval; }
    }

    public global::google.protobuf.UInt32Value FinishInterval {
      get { return finishInterval_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Hard-wired to true, so any check that consults it passes for every TProtoStepRecord, however
    /// few fields are set.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Writes each present field in ascending field-number order, then the unknown fields kept from
    /// parsing. Unset optional fields and empty lists are skipped, so a message with nothing set
    /// writes only its unknown fields.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before anything is written; the returned count itself is not
      // used here.
      CalcSerializedSize();
      string[] field_names = _tProtoStepRecordFieldNames;
      if (hasInterval) {
        // The name is passed alongside the number for writers that key fields by name; the getter
        // is used rather than interval_, but hasInterval guarantees it is the stored value.
        output.WriteMessage(1, field_names[6], Interval);
      }
      if (hasDetalCur) {
        output.WriteMessage(2, field_names[2], DetalCur);
      }
      if (hasDetalVol) {
        output.WriteMessage(3, field_names[3], DetalVol);
      }
      if (platVol_.Count > 0) {
        // One tagged entry per element, which matches the one-byte-tag-plus-four-bytes-per-float
        // count in CalcSerializedSize.
        output.WriteFloatArray(4, field_names[9], platVol_);
      }
      if (hasAuxVol) {
        output.WriteMessage(5, field_names[1], AuxVol);
      }
      if (hasAuxTemp) {
        output.WriteMessage(6, field_names[0], AuxTemp);
      }
      if (hasStopTime) {
        output.WriteMessage(7, field_names[14], StopTime);
      }
      if (hasProtectTime) {
        output.WriteMessage(8, field_names[11], ProtectTime);
      }
      if (seg_.Count > 0) {
        // Each TProtoSegRecord is written as its own field-9 entry, in list order.
        output.WriteMessageArray(9, field_names[12], seg_);
      }
      if (hasPauseTime) {
        output.WriteMessage(10, field_names[8], PauseTime);
      }
      if (hasFinishTime) {
        output.WriteMessage(11, field_names[5], FinishTime);
      }
      if (hasStopInterval) {
        output.WriteMessage(12, field_names[13], StopInterval);
      }
      if (hasProtectInterval) {
        output.WriteMessage(13, field_names[10], ProtectInterval);
      }
      if (hasPauseInterval) {
        output.WriteMessage(14, field_names[7], PauseInterval);
      }
      if (hasFinishInterval) {
        output.WriteMessage(15, field_names[4], FinishInterval);
      }
      // Unknown fields go last, after all known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means the size has not been computed yet; any other value is the byte count
    /// CalcSerializedSize cached.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Returns the cached size when there is one; otherwise it computes the size, which also caches
    /// it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Adds up the encoded size of every field WriteTo would emit, under the same has-flag and list
    /// conditions, then caches the total in memoizedSerializedSize. Once cached, the stored value
    /// is returned without looking at the fields again.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      if (size != -1) return size;

      // Resets the -1 read from the cache before summing.
      size = 0;
      if (hasInterval) {
        // The library's message size includes the tag byte, the length prefix and the wrapper's
        // body.
        size += pb::CodedOutputStream.ComputeMessageSize(1, Interval);
      }
      if (hasDetalCur) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, DetalCur);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, DetalVol);
      }
      {
        // Unpacked float list: each value costs 4 data bytes plus its own 1-byte tag 37. For
        // example, three floats give 3*4 + 3*1 = 15 bytes. The block also runs for an empty list
        // and then adds 0.
        int dataSize = 0;
        dataSize = 4 * platVol_.Count;
        size += dataSize;
        size += 1 * platVol_.Count;
      }
      if (hasAuxVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, AuxVol);
      }
      if (hasAuxTemp) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, AuxTemp);
      }
      if (hasStopTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, StopTime);
      }
      if (hasProtectTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, ProtectTime);
      }
      // Each element adds its own tag, length prefix and body, in the same way WriteMessageArray
      // writes them.
      foreach (global::BTSPLUS.TProtoSegRecord element in SegList) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, element);
      }
      if (hasPauseTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, PauseTime);
      }
      if (hasFinishTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, FinishTime);
      }
      if (hasStopInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, StopInterval);
      }
      if (hasProtectInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, ProtectInterval);
      }
      if (hasPauseInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, PauseInterval);
      }
      if (hasFinishInterval) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, FinishInterval);
      }
      // Unknown fields kept from parsing count toward the total because WriteTo writes them too.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload follows the same path: a fresh Builder merges the whole input and
    /// then BuildParsed freezes the result. The cast brings the merge result back to this Builder
    /// type so BuildParsed is reachable.
    /// </summary>
    public static TProtoStepRecord ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// With a registry, extensions it knows are passed on to the parse; the overloads without one
    /// pass none.
    /// </summary>
    public static TProtoStepRecord ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TProtoStepRecord ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepRecord ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Treats the rest of the stream as one message, so nothing after it can be read as a separate
    /// record.
    /// </summary>
    public static TProtoStepRecord ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepRecord ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Works on an already open coded stream, which is where the builder's tag loop reads directly.
    /// </summary>
    public static TProtoStepRecord ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepRecord ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix and then exactly that many bytes, so several records can be
    /// stored one after another in one stream.
    /// </summary>
    public static TProtoStepRecord ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepRecord ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Freezes both lists and returns this so callers can chain the call. The singular fields need
    /// no freezing because the message exposes no setters for them.
    /// </summary>
    private TProtoStepRecord MakeReadOnly() {
      platVol_.MakeReadOnly();
      seg_.MakeReadOnly();
      return this;
    }

    /// <summary>
    /// A new builder starts from DefaultInstance and copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// ToBuilder shares this message until the builder's first change, so the message itself is
    /// never changed.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Wraps prototype without copying; PrepareBuilder copies it on the first change.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepRecord prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepRecord, TProtoStepRecord.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts on the shared DefaultInstance, marked read-only so the first change clones it
      /// instead of editing it.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom as is; because resultIsReadOnly is true, cloneFrom is never changed
      /// through this builder.
      /// </summary>
      internal Builder(TProtoStepRecord cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is a shared, frozen message: the default, a prototype or a message
      /// already handed out by BuildPartial. Every mutator calls PrepareBuilder, which swaps in a
      /// private copy while this is set.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message being filled in; once BuildPartial returns it, it belongs to the caller.
      /// </summary>
      private TProtoStepRecord result;

      /// <summary>
      /// Copy-on-write step, run on the first change after construction, Clear or BuildPartial. It
      /// replaces result with a new message and merges the old one into it, so the old message is
      /// left as it was. Example: new Builder().AddPlatVol(1f) creates the copy, the merge returns
      /// at once because the original is DefaultInstance, and then 1f is added.
      /// </summary>
      private TProtoStepRecord PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepRecord original = result;
          result = new TProtoStepRecord();
          // Cleared before MergeFrom(original), because that merge calls PrepareBuilder again and
          // must find the copy already in place instead of recursing.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Forwards to the message's check, which is always true.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Base-class code that writes through this property always gets the private, writable copy.
      /// </summary>
      protected override TProtoStepRecord MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops the working message without touching it; messages built earlier keep their values,
      /// and the next change starts from a fresh copy of DefaultInstance.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A frozen result can simply be shared. A builder with changes in progress is copied through
      /// MergeFrom into a new builder, which gets its own lists, so the two builders never share a
      /// writable message.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepRecord.Descriptor; }
      }

      public override TProtoStepRecord DefaultInstanceForType {
        get { return TProtoStepRecord.DefaultInstance; }
      }

      /// <summary>
      /// Hands out the working message and freezes its lists. Setting the flag makes the next
      /// change copy first, so the returned message stays as it is. An untouched builder returns
      /// its shared message, such as DefaultInstance.
      /// </summary>
      public override TProtoStepRecord BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Takes the typed path for TProtoStepRecord; any other message type is left to the base
      /// class MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepRecord) {
          return MergeFrom((TProtoStepRecord) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Merge rules: a present wrapper field in other is merged into the one here through its
      /// MergeX method, a list is appended in order with duplicates kept, and unknown fields are
      /// merged last. For example, platVol [1, 2] merged with [3] becomes [1, 2, 3].
      /// </summary>
      public override Builder MergeFrom(TProtoStepRecord other) {
        // Nothing in DefaultInstance could change result, so this returns before PrepareBuilder
        // and avoids a needless copy.
        if (other == TProtoStepRecord.DefaultInstance) return this;
        PrepareBuilder();
        if (other.HasInterval) {
          MergeInterval(other.Interval);
        }
        if (other.HasDetalCur) {
          MergeDetalCur(other.DetalCur);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.platVol_.Count != 0) {
          // Appends every element of other's list; the lists are never replaced as a whole.
          result.platVol_.Add(other.platVol_);
        }
        if (other.HasAuxVol) {
          MergeAuxVol(other.AuxVol);
        }
        if (other.HasAuxTemp) {
          MergeAuxTemp(other.AuxTemp);
        }
        if (other.HasStopTime) {
          MergeStopTime(other.StopTime);
        }
        if (other.HasProtectTime) {
          MergeProtectTime(other.ProtectTime);
        }
        if (other.seg_.Count != 0) {
          result.seg_.Add(other.seg_);
        }
        if (other.HasPauseTime) {
          MergePauseTime(other.PauseTime);
        }
        if (other.HasFinishTime) {
          MergeFinishTime(other.FinishTime);
        }
        if (other.HasStopInterval) {
          MergeStopInterval(other.StopInterval);
        }
        if (other.HasProtectInterval) {
          MergeProtectInterval(other.ProtectInterval);
        }
        if (other.HasPauseInterval) {
          MergePauseInterval(other.PauseInterval);
        }
        if (other.HasFinishInterval) {
          MergeFinishInterval(other.FinishInterval);
        }
        // Unknown fields of other are kept alongside the ones already here.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        // Without a registry, no extensions are recognised.
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until the input ends or an end-group tag comes up. Known tags go to their field
      /// handlers, and everything else is kept in UnknownFields so that writing the message again
      /// still includes it.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unknown field turns up, and seeded from the current
        // UnknownFields so that ones kept earlier are not lost.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        // ReadTag returns false at the end of input, which ends the loop normally.
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag with a name comes from readers that key fields by name. The name is mapped
          // through the sorted names array to its tag; for example, "Seg" sits at index 12, which
          // gives tag 74.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepRecordFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepRecordFieldTags[field_ordinal];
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
              // A zero tag with no name cannot belong to any field and stops the parse with an
              // exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it was read as a group; the unknown fields
              // collected so far are stored before the method returns.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              // Every other unrecognised tag is kept, together with its data.
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            case 10: {
              // A message field can appear more than once in the input. Seeding the sub-builder
              // with the current value merges each repeat into it instead of replacing it.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasInterval) {
                subBuilder.MergeFrom(Interval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              // Assigning through the Interval property goes through SetInterval, which also sets
              // hasInterval.
              Interval = subBuilder.BuildPartial();
              break;
            }
            case 18: {
              // DetalCur, DetalVol, AuxVol and AuxTemp below follow the same merge-on-repeat steps
              // with FloatValue.
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalCur) {
                subBuilder.MergeFrom(DetalCur);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalCur = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            // Tag 34 (4 << 3 | 2) is the packed form of field 4 and tag 37 (4 << 3 | 5) a single
            // float; ReadFloatArray accepts either form and appends to the list.
            case 34:
            case 37: {
              input.ReadFloatArray(tag, field_name, result.platVol_);
              break;
            }
            case 42: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVol) {
                subBuilder.MergeFrom(AuxVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVol = subBuilder.BuildPartial();
              break;
            }
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTemp) {
                subBuilder.MergeFrom(AuxTemp);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTemp = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              // StopTime, ProtectTime and the UInt32Value cases after Seg reuse the
              // merge-on-repeat steps shown for Interval.
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStopTime) {
                subBuilder.MergeFrom(StopTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StopTime = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProtectTime) {
                subBuilder.MergeFrom(ProtectTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProtectTime = subBuilder.BuildPartial();
              break;
            }
            case 74: {
              // Each entry is parsed as a new TProtoSegRecord from its default instance and
              // appended, so existing entries are kept.
              input.ReadMessageArray(tag, field_name, result.seg_, global::BTSPLUS.TProtoSegRecord.DefaultInstance, extensionRegistry);
              break;
            }
            case 82: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPauseTime) {
                subBuilder.MergeFrom(PauseTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PauseTime = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFinishTime) {
                subBuilder.MergeFrom(FinishTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FinishTime = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStopInterval) {
                subBuilder.MergeFrom(StopInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StopInterval = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProtectInterval) {
                subBuilder.MergeFrom(ProtectInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProtectInterval = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasPauseInterval) {
                subBuilder.MergeFrom(PauseInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PauseInterval = subBuilder.BuildPartial();
              break;
            }
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasFinishInterval) {
                subBuilder.MergeFrom(FinishInterval);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FinishInterval = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Stores the collected unknown fields only if at least one was seen; otherwise
        // UnknownFields is left as it was.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads result without PrepareBuilder, so a query never causes a copy.
      /// </summary>
      public bool HasInterval {
        get { return result.hasInterval; }
      }

      public global::google.protobuf.UInt32Value Interval {
        get { return result.Interval; }
        // The setter forwards to SetInterval, so assigning null throws.
        set { SetInterval(value); }
      }

      /// <summary>
      /// Replaces any current value outright and sets the flag. The null check comes before
      /// PrepareBuilder, so a rejected call makes no copy.
      /// </summary>
      public Builder SetInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns at the time of the call.
      /// </summary>
      public Builder SetInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasInterval = true;
        result.interval_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// If no value is present, or the current one is the wrapper's DefaultInstance, value is
      /// stored as is. Otherwise the two are combined through the wrapper builder's MergeFrom.
      /// Either way the field ends up marked present; MergeFrom and the stream parser use this
      /// path.
      /// </summary>
      public Builder MergeInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasInterval &&
            result.interval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.interval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.interval_).MergeFrom(value).BuildPartial();
        } else {
          result.interval_ = value;
        }
        result.hasInterval = true;
        return this;
      }

      /// <summary>
      /// After clearing, the getter returns UInt32Value.DefaultInstance, and the field is neither
      /// written nor counted in the size.
      /// </summary>
      public Builder ClearInterval() {
        PrepareBuilder();
        result.hasInterval = false;
        result.interval_ = null;
        return this;
      }

      public bool HasDetalCur {
        get { return result.hasDetalCur; }
      }

      public global::google.protobuf.FloatValue DetalCur {
        get { return result.DetalCur; }
        set { SetDetalCur(value); }
      }

      /// <summary>
      /// The DetalCur members mirror the Interval ones: the setters replace the value,
      /// MergeDetalCur combines a non-default current value, and ClearDetalCur resets both the flag
      /// and the field.
      /// </summary>
      public Builder SetDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = value;
        return this;
      }

      public Builder SetDetalCur(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalCur = true;
        result.detalCur_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The current value is combined only if it is present and is not FloatValue.DefaultInstance;
      /// otherwise the incoming value replaces it.
      /// </summary>
      public Builder MergeDetalCur(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalCur &&
            result.detalCur_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalCur_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalCur_).MergeFrom(value).BuildPartial();
        } else {
          result.detalCur_ = value;
        }
        result.hasDetalCur = true;
        return this;
      }

      public Builder ClearDetalCur() {
        PrepareBuilder();
        result.hasDetalCur = false;
        result.detalCur_ = null;
        return this;
      }

      public bool HasDetalVol {
        get { return result.hasDetalVol; }
      }

      public global::google.protobuf.FloatValue DetalVol {
        get { return result.DetalVol; }
        set { SetDetalVol(value); }
      }

      /// <summary>
      /// The DetalVol members follow the same replace, merge and clear rules on detalVol_.
      /// </summary>
      public Builder SetDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = value;
        return this;
      }

      public Builder SetDetalVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDetalVol = true;
        result.detalVol_ = builderForValue.Build();
        return this;
      }

      public Builder MergeDetalVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDetalVol &&
            result.detalVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.detalVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.detalVol_).MergeFrom(value).BuildPartial();
        } else {
          result.detalVol_ = value;
        }
        result.hasDetalVol = true;
        return this;
      }

      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

      /// <summary>
      /// Returns the live list of the private copy, so edits through it change this builder
      /// directly. After BuildPartial, that list belongs to the built message and is frozen along
      /// with it.
      /// </summary>
      public pbc::IPopsicleList<float> PlatVolList {
        get { return PrepareBuilder().platVol_; }
      }

      public int PlatVolCount {
        // Reads the count without copying, even while result is shared.
        get { return result.PlatVolCount; }
      }

      public float GetPlatVol(int index) {
        return result.GetPlatVol(index);
      }

      /// <summary>
      /// Overwrites an existing entry; the index must already exist, since this does not grow the
      /// list.
      /// </summary>
      public Builder SetPlatVol(int index, float value) {
        PrepareBuilder();
        result.platVol_[index] = value;
        return this;
      }

      public Builder AddPlatVol(float value) {
        PrepareBuilder();
        result.platVol_.Add(value);
        return this;
      }

      /// <summary>
      /// Appends the values in enumeration order after any existing entries.
      /// </summary>
      public Builder AddRangePlatVol(scg::IEnumerable<float> values) {
        PrepareBuilder();
        result.platVol_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the builder's own copy; a message built earlier keeps its floats, because
      /// PrepareBuilder copied them first.
      /// </summary>
      public Builder ClearPlatVol() {
        PrepareBuilder();
        result.platVol_.Clear();
        return this;
      }

      public bool HasAuxVol {
        get { return result.hasAuxVol; }
      }

      public global::google.protobuf.FloatValue AuxVol {
        get { return result.AuxVol; }
        set { SetAuxVol(value); }
      }

      /// <summary>
      /// AuxVol members: the setters replace the value, MergeAuxVol combines a non-default current
      /// value, and ClearAuxVol resets the flag and the field to null.
      /// </summary>
      public Builder SetAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = value;
        return this;
      }

      public Builder SetAuxVol(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVol = true;
        result.auxVol_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxVol(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVol &&
            result.auxVol_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVol_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVol_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVol_ = value;
        }
        result.hasAuxVol = true;
        return this;
      }

      public Builder ClearAuxVol() {
        PrepareBuilder();
        result.hasAuxVol = false;
        result.auxVol_ = null;
        return this;
      }

      public bool HasAuxTemp {
        get { return result.hasAuxTemp; }
      }

      public global::google.protobuf.FloatValue AuxTemp {
        get { return result.AuxTemp; }
        set { SetAuxTemp(value); }
      }

      /// <summary>
      /// AuxTemp members apply the same rules to auxTemp_.
      /// </summary>
      public Builder SetAuxTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTemp = true;
        result.auxTemp_ = value;
        return this;
      }

      public Builder SetAuxTemp(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTemp = true;
        result.auxTemp_ = builderForValue.Build();
        return this;
      }

      public Builder MergeAuxTemp(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTemp &&
            result.auxTemp_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTemp_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTemp_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTemp_ = value;
        }
        result.hasAuxTemp = true;
        return this;
      }

      public Builder ClearAuxTemp() {
        PrepareBuilder();
        result.hasAuxTemp = false;
        result.auxTemp_ = null;
        return this;
      }

      public bool HasStopTime {
        get { return result.hasStopTime; }
      }

      public global::google.protobuf.UInt32Value StopTime {
        get { return result.StopTime; }
        set { SetStopTime(value); }
      }

      /// <summary>
      /// StopTime members are UInt32Value fields with the same set, merge and clear behaviour as
      /// Interval.
      /// </summary>
      public Builder SetStopTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStopTime = true;
        result.stopTime_ = value;
        return this;
      }

      public Builder SetStopTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStopTime = true;
        result.stopTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStopTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStopTime &&
            result.stopTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stopTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stopTime_).MergeFrom(value).BuildPartial();
        } else {
          result.stopTime_ = value;
        }
        result.hasStopTime = true;
        return this;
      }

      public Builder ClearStopTime() {
        PrepareBuilder();
        result.hasStopTime = false;
        result.stopTime_ = null;
        return this;
      }

      public bool HasProtectTime {
        get { return result.hasProtectTime; }
      }

      public global::google.protobuf.UInt32Value ProtectTime {
        get { return result.ProtectTime; }
        set { SetProtectTime(value); }
      }

      /// <summary>
      /// ProtectTime members follow the same pattern on protectTime_.
      /// </summary>
      public Builder SetProtectTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProtectTime = true;
        result.protectTime_ = value;
        return this;
      }

      public Builder SetProtectTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProtectTime = true;
        result.protectTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeProtectTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasProtectTime &&
            result.protectTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.protectTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.protectTime_).MergeFrom(value).BuildPartial();
        } else {
          result.protectTime_ = value;
        }
        result.hasProtectTime = true;
        return this;
      }

      public Builder ClearProtectTime() {
        PrepareBuilder();
        result.hasProtectTime = false;
        result.protectTime_ = null;
        return this;
      }

      /// <summary>
      /// Live list of the private copy, like PlatVolList on this builder.
      /// </summary>
      public pbc::IPopsicleList<global::BTSPLUS.TProtoSegRecord> SegList {
        get { return PrepareBuilder().seg_; }
      }

      public int SegCount {
        get { return result.SegCount; }
      }

      public global::BTSPLUS.TProtoSegRecord GetSeg(int index) {
        return result.GetSeg(index);
      }

      /// <summary>
      /// Replaces the element at an existing index; null is rejected before any copy is made.
      /// </summary>
      public Builder SetSeg(int index, global::BTSPLUS.TProtoSegRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.seg_[index] = value;
        return this;
      }

      /// <summary>
      /// Stores the message that builderForValue.Build() returns now, in the given slot.
      /// </summary>
      public Builder SetSeg(int index, global::BTSPLUS.TProtoSegRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.seg_[index] = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Appends to the end, so the write order follows the order of the calls.
      /// </summary>
      public Builder AddSeg(global::BTSPLUS.TProtoSegRecord value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.seg_.Add(value);
        return this;
      }

      public Builder AddSeg(global::BTSPLUS.TProtoSegRecord.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.seg_.Add(builderForValue.Build());
        return this;
      }

      /// <summary>
      /// Appends every element of values in order, after the existing entries.
      /// </summary>
      public Builder AddRangeSeg(scg::IEnumerable<global::BTSPLUS.TProtoSegRecord> values) {
        PrepareBuilder();
        result.seg_.Add(values);
        return this;
      }

      /// <summary>
      /// Empties only the builder's own list; earlier built messages keep their segments.
      /// </summary>
      public Builder ClearSeg() {
        PrepareBuilder();
        result.seg_.Clear();
        return this;
      }

      public bool HasPauseTime {
        get { return result.hasPauseTime; }
      }

      public global::google.protobuf.UInt32Value PauseTime {
        get { return result.PauseTime; }
        set { SetPauseTime(value); }
      }

      /// <summary>
      /// PauseTime members: the setters replace the value, MergePauseTime combines a non-default
      /// current value, and ClearPauseTime resets the field.
      /// </summary>
      public Builder SetPauseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPauseTime = true;
        result.pauseTime_ = value;
        return this;
      }

      public Builder SetPauseTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPauseTime = true;
        result.pauseTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergePauseTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPauseTime &&
            result.pauseTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pauseTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pauseTime_).MergeFrom(value).BuildPartial();
        } else {
          result.pauseTime_ = value;
        }
        result.hasPauseTime = true;
        return this;
      }

      public Builder ClearPauseTime() {
        PrepareBuilder();
        result.hasPauseTime = false;
        result.pauseTime_ = null;
        return this;
      }

      public bool HasFinishTime {
        get { return result.hasFinishTime; }
      }

      public global::google.protobuf.UInt32Value FinishTime {
        get { return result.FinishTime; }
        set { SetFinishTime(value); }
      }

      /// <summary>
      /// FinishTime members use the same UInt32Value rules on finishTime_.
      /// </summary>
      public Builder SetFinishTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFinishTime = true;
        result.finishTime_ = value;
        return this;
      }

      public Builder SetFinishTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFinishTime = true;
        result.finishTime_ = builderForValue.Build();
        return this;
      }

      public Builder MergeFinishTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFinishTime &&
            result.finishTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.finishTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.finishTime_).MergeFrom(value).BuildPartial();
        } else {
          result.finishTime_ = value;
        }
        result.hasFinishTime = true;
        return this;
      }

      public Builder ClearFinishTime() {
        PrepareBuilder();
        result.hasFinishTime = false;
        result.finishTime_ = null;
        return this;
      }

      public bool HasStopInterval {
        get { return result.hasStopInterval; }
      }

      public global::google.protobuf.UInt32Value StopInterval {
        get { return result.StopInterval; }
        set { SetStopInterval(value); }
      }

      /// <summary>
      /// StopInterval members follow the same pattern on stopInterval_.
      /// </summary>
      public Builder SetStopInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStopInterval = true;
        result.stopInterval_ = value;
        return this;
      }

      public Builder SetStopInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStopInterval = true;
        result.stopInterval_ = builderForValue.Build();
        return this;
      }

      public Builder MergeStopInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStopInterval &&
            result.stopInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stopInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stopInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.stopInterval_ = value;
        }
        result.hasStopInterval = true;
        return this;
      }

      public Builder ClearStopInterval() {
        PrepareBuilder();
        result.hasStopInterval = false;
        result.stopInterval_ = null;
        return this;
      }

      public bool HasProtectInterval {
        get { return result.hasProtectInterval; }
      }

      public global::google.protobuf.UInt32Value ProtectInterval {
        get { return result.ProtectInterval; }
        set { SetProtectInterval(value); }
      }

      /// <summary>
      /// ProtectInterval members follow the same pattern on protectInterval_.
      /// </summary>
      public Builder SetProtectInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProtectInterval = true;
        result.protectInterval_ = value;
        return this;
      }

      public Builder SetProtectInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProtectInterval = true;
        result.protectInterval_ = builderForValue.Build();
        return this;
      }

      public Builder MergeProtectInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasProtectInterval &&
            result.protectInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.protectInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.protectInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.protectInterval_ = value;
        }
        result.hasProtectInterval = true;
        return this;
      }

      public Builder ClearProtectInterval() {
        PrepareBuilder();
        result.hasProtectInterval = false;
        result.protectInterval_ = null;
        return this;
      }

      public bool HasPauseInterval {
        get { return result.hasPauseInterval; }
      }

      public global::google.protobuf.UInt32Value PauseInterval {
        get { return result.PauseInterval; }
        set { SetPauseInterval(value); }
      }

      /// <summary>
      /// PauseInterval members follow the same pattern on pauseInterval_.
      /// </summary>
      public Builder SetPauseInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPauseInterval = true;
        result.pauseInterval_ = value;
        return this;
      }

      public Builder SetPauseInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPauseInterval = true;
        result.pauseInterval_ = builderForValue.Build();
        return this;
      }

      public Builder MergePauseInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPauseInterval &&
            result.pauseInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.pauseInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.pauseInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.pauseInterval_ = value;
        }
        result.hasPauseInterval = true;
        return this;
      }

      public Builder ClearPauseInterval() {
        PrepareBuilder();
        result.hasPauseInterval = false;
        result.pauseInterval_ = null;
        return this;
      }

      public bool HasFinishInterval {
        get { return result.hasFinishInterval; }
      }

      public global::google.protobuf.UInt32Value FinishInterval {
        get { return result.FinishInterval; }
        set { SetFinishInterval(value); }
      }

      /// <summary>
      /// Sets FinishInterval, the last field, replacing any value and marking it present; null is
      /// rejected.
      /// </summary>
      public Builder SetFinishInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFinishInterval = true;
        result.finishInterval_ = value;
        return this;
      }

      public Builder SetFinishInterval(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFinishInterval = true;
        result.finishInterval_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with a present, non-default current FinishInterval, or otherwise stores value as
      /// is; either way the field ends up present.
      /// </summary>
      public Builder MergeFinishInterval(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFinishInterval &&
            result.finishInterval_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.finishInterval_ = global::google.protobuf.UInt32Value.CreateBuilder(result.finishInterval_).MergeFrom(value).BuildPartial();
        } else {
          result.finishInterval_ = value;
        }
        result.hasFinishInterval = true;
        return this;
      }

      /// <summary>
      /// After clearing, FinishInterval reads as UInt32Value.DefaultInstance and field 15 is
      /// neither written nor counted in the size.
      /// </summary>
      public Builder ClearFinishInterval() {
        PrepareBuilder();
        result.hasFinishInterval = false;
        result.finishInterval_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
