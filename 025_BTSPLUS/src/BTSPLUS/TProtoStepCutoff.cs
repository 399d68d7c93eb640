/*
 * Defines the TProtoStepCutoff protocol buffer message and its Builder. The message holds sixteen
 * optional fields: fifteen nested messages (float, double and unsigned 64-bit wrappers, plus
 * TProtoAbsEndTime and TProtoDTVdtSetting) and one bool. Each field is paired with a has-flag that
 * alone decides whether the field is merged, sized and written. A Builder owns a copy-on-write
 * instance: it starts out sharing DefaultInstance or a prototype, and the first change made
 * through PrepareBuilder replaces that with a fresh private copy, so a message a builder has
 * handed out is never altered afterwards. The static ParseFrom methods run the Builder's stream
 * parser, which maps wire tags (or field names, via the sorted name table) to fields, and then
 * return the result through BuildParsed. WriteTo and CalcSerializedSize walk the same has-flags in
 * field-number order, and the computed size is cached on the instance.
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
  /// Message TProtoStepCutoff of StepInfo.proto (BTSPLUS.StepInfo), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TProtoStepCutoff : pb::GeneratedMessage<TProtoStepCutoff, TProtoStepCutoff.Builder>, ProtoInterface {
    /// <summary>
    /// Shared empty message with every has-flag false, so its getters return the wrappers' own
    /// default instances. Builders start from it, and the typed MergeFrom treats an argument that
    /// is reference-equal to it as having nothing to merge.
    /// </summary>
    private static readonly TProtoStepCutoff defaultInstance;

    /// <summary>
    /// Field names in ordinal string order, not field-number order: "DVdt" sorts before "DetalVol"
    /// because 'V' precedes 'e'. The stream parser binary-searches this array, so a name added in
    /// the wrong position would not be found.
    /// </summary>
    private static readonly string[] _tProtoStepCutoffFieldNames;

    /// <summary>
    /// Parallel to the name array: entry i is the wire tag for name i, computed as field number
    /// shifted left three bits, ORed with the wire type. For example, "AbsEndTime" is field 15 and
    /// length-delimited (type 2), giving 15&lt;&lt;3|2 = 122. "HasVolBefStart" is field 8 and a
    /// varint (type 0), giving 8&lt;&lt;3 = 64.
    /// </summary>
    private static readonly uint[] _tProtoStepCutoffFieldTags;

    /// <summary>
    /// Runs before any other member of the type is used, so the default instance and both lookup
    /// tables are always ready when parsing or building starts.
    /// </summary>
    static TProtoStepCutoff() {
      defaultInstance = new TProtoStepCutoff().MakeReadOnly();
      _tProtoStepCutoffFieldNames = new string[] { "AbsEndTime", "AuxTempLower", "AuxTempUpper", "AuxVolLower", "AuxVolUpper", "Capacity", "Current", "CutoffCRate", "DVdt", "DetalVol", "Energy", "HasVolBefStart", "PulseVolLower", "SOCCutOff", "Time", "Voltage",  };
      _tProtoStepCutoffFieldTags = new uint[] { 122, 82, 74, 98, 90, 34, 10, 114, 130, 50, 42, 64, 58, 106, 26, 18,  };
      // Reads StepInfo.Descriptor only for its side effect of running StepInfo's type
      // initialization, which provides the descriptor and accessor table returned below; the
      // comparison result is discarded.
      object.ReferenceEquals(global::BTSPLUS.StepInfo.Descriptor, null);
    }

    /// <summary>
    /// Private, so instances come only from the static initializer and from Builder.PrepareBuilder;
    /// a new instance has every has-flag false and every message field null.
    /// </summary>
    private TProtoStepCutoff() { }

    public static TProtoStepCutoff DefaultInstance {
      get { return defaultInstance; }
    }

    public override TProtoStepCutoff DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TProtoStepCutoff ThisMessage {
      get { return this; }
    }

    /// <summary>
    /// Taken from StepInfo's static tables, so it relies on the type initialization forced in the
    /// static constructor.
    /// </summary>
    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepCutoff__Descriptor; }
    }

    /// <summary>
    /// The per-field accessor table the base message class uses for reflective access; it comes
    /// from StepInfo like the descriptor.
    /// </summary>
    protected override pb::FieldAccess.FieldAccessorTable<TProtoStepCutoff, TProtoStepCutoff.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.StepInfo.internal__static_BTSPLUS_TProtoStepCutoff__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, carried as a FloatValue wrapper: the length-delimited wire tag is 1&lt;&lt;3|2 =
    /// 10, the value the parser's switch matches.
    /// </summary>
    public const int CurrentFieldNumber = 1;

    /// <summary>
    /// Presence flag, changed only by the builder; serialization, sizing and merging consult this
    /// flag, not whether current_ is null.
    /// </summary>
    private bool hasCurrent;

    /// <summary>
    /// Null until the builder stores a value; ClearCurrent sets it back to null.
    /// </summary>
    private global::google.protobuf.FloatValue current_;

    public bool HasCurrent {
      get { return hasCurrent; }
    }

    /// <summary>
    /// Never returns null: an unset field reads as the FloatValue default instance, so only
    /// HasCurrent tells "unset" apart from "set to the default".
    /// </summary>
    public global::google.protobuf.FloatValue Current {
      get { return current_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, FloatValue, tag 2&lt;&lt;3|2 = 18.
    /// </summary>
    public const int VoltageFieldNumber = 2;

    private bool hasVoltage;

    private global::google.protobuf.FloatValue voltage_;

    public bool HasVoltage {
      get { return hasVoltage; }
    }

    public global::google.protobuf.FloatValue Voltage {
      get { return voltage_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26; the only field held in an unsigned 64-bit wrapper.
    /// </summary>
    public const int TimeFieldNumber = 3;

    private bool hasTime;

    private global::google.protobuf.UInt64Value time_;

    public bool HasTime {
      get { return hasTime; }
    }

    public global::google.protobuf.UInt64Value Time {
      get { return time_ ?? global::google.protobuf.UInt64Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34; Capacity and Energy are the two fields carried as DoubleValue wrappers.
    /// </summary>
    public const int CapacityFieldNumber = 4;

    private bool hasCapacity;

    private global::google.protobuf.DoubleValue capacity_;

    public bool HasCapacity {
      get { return hasCapacity; }
    }

    public global::google.protobuf.DoubleValue Capacity {
      get { return capacity_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, DoubleValue, tag 5&lt;&lt;3|2 = 42.
    /// </summary>
    public const int EnergyFieldNumber = 5;

    private bool hasEnergy;

    private global::google.protobuf.DoubleValue energy_;

    public bool HasEnergy {
      get { return hasEnergy; }
    }

    public global::google.protobuf.DoubleValue Energy {
      get { return energy_ ?? global::google.protobuf.DoubleValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, FloatValue, tag 50.
    /// </summary>
    public const int DetalVolFieldNumber = 6;

    private bool hasDetalVol;

    private global::google.protobuf.FloatValue detalVol_;

    public bool HasDetalVol {
      get { return hasDetalVol; }
    }

    public global::google.protobuf.FloatValue DetalVol {
      get { return detalVol_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, FloatValue, tag 58.
    /// </summary>
    public const int PulseVolLowerFieldNumber = 7;

    private bool hasPulseVolLower;

    private global::google.protobuf.FloatValue pulseVolLower_;

    public bool HasPulseVolLower {
      get { return hasPulseVolLower; }
    }

    public global::google.protobuf.FloatValue PulseVolLower {
      get { return pulseVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 8 is the only scalar field, a varint bool whose tag is 8&lt;&lt;3|0 = 64 rather than a
    /// length-delimited tag.
    /// </summary>
    public const int HasVolBefStartFieldNumber = 8;

    /// <summary>
    /// Presence of the bool, kept apart from its value, so a stored false is still serialized when
    /// this flag is set.
    /// </summary>
    private bool hasHasVolBefStart;

    /// <summary>
    /// The bool value itself; the stream parser writes into it by reference.
    /// </summary>
    private bool hasVolBefStart_ = false;

    public bool HasHasVolBefStart {
      get { return hasHasVolBefStart; }
    }

    /// <summary>
    /// Returns false both when the field is unset and when it is set to false; HasHasVolBefStart
    /// separates the two cases.
    /// </summary>
    public bool HasVolBefStart {
      get { return hasVolBefStart_; }
    }

    /// <summary>
    /// Field 9, FloatValue, tag 74.
    /// </summary>
    public const int AuxTempUpperFieldNumber = 9;

    private bool hasAuxTempUpper;

    private global::google.protobuf.FloatValue auxTempUpper_;

    public bool HasAuxTempUpper {
      get { return hasAuxTempUpper; }
    }

    public global::google.protobuf.FloatValue AuxTempUpper {
      get { return auxTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, FloatValue, tag 82.
    /// </summary>
    public const int AuxTempLowerFieldNumber = 10;

    private bool hasAuxTempLower;

    private global::google.protobuf.FloatValue auxTempLower_;

    public bool HasAuxTempLower {
      get { return hasAuxTempLower; }
    }

    public global::google.protobuf.FloatValue AuxTempLower {
      get { return auxTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, FloatValue, tag 90.
    /// </summary>
    public const int AuxVolUpperFieldNumber = 11;

    private bool hasAuxVolUpper;

    private global::google.protobuf.FloatValue auxVolUpper_;

    public bool HasAuxVolUpper {
      get { return hasAuxVolUpper; }
    }

    public global::google.protobuf.FloatValue AuxVolUpper {
      get { return auxVolUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, FloatValue, tag 98.
    /// </summary>
    public const int AuxVolLowerFieldNumber = 12;

    private bool hasAuxVolLower;

    private global::google.protobuf.FloatValue auxVolLower_;

    public bool HasAuxVolLower {
      get { return hasAuxVolLower; }
    }

    public global::google.protobuf.FloatValue AuxVolLower {
      get { return auxVolLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, FloatValue, tag 106.
    /// </summary>
    public const int SOCCutOffFieldNumber = 13;

    private bool hasSOCCutOff;

    private global::google.protobuf.FloatValue sOCCutOff_;

    public bool HasSOCCutOff {
      get { return hasSOCCutOff; }
    }

    public global::google.protobuf.FloatValue SOCCutOff {
      get { return sOCCutOff_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, FloatValue, tag 114.
    /// </summary>
    public const int CutoffCRateFieldNumber = 14;

    private bool hasCutoffCRate;

    private global::google.protobuf.FloatValue cutoffCRate_;

    public bool HasCutoffCRate {
      get { return hasCutoffCRate; }
    }

    public global::google.protobuf.FloatValue CutoffCRate {
      get { return cutoffCRate_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, a nested TProtoAbsEndTime, tag 122, the last tag that fits in a single varint
    /// byte.
    /// </summary>
    public const int AbsEndTimeFieldNumber = 15;

    private bool hasAbsEndTime;

    private global::BTSPLUS.TProtoAbsEndTime absEndTime_;

    public bool HasAbsEndTime {
      get { return hasAbsEndTime; }
    }

    public global::BTSPLUS.TProtoAbsEndTime AbsEndTime {
      get { return absEndTime_ ?? global::BTSPLUS.TProtoAbsEndTime.DefaultInstance; }
    }

    /// <summary>
    /// Field 16, a nested TProtoDTVdtSetting. Its tag is 16&lt;&lt;3|2 = 130, which is above 127,
    /// so it takes two bytes as a varint, one more than fields 1 to 15.
    /// </summary>
    public const int DVdtFieldNumber = 16;

    private bool hasDVdt;

    private global::BTSPLUS.TProtoDTVdtSetting dVdt_;

    public bool HasDVdt {
      get { return hasDVdt; }
    }

    public global::BTSPLUS.TProtoDTVdtSetting DVdt {
      get { return dVdt_ ?? global::BTSPLUS.TProtoDTVdtSetting.DefaultInstance; }
    }

    /// <summary>
    /// Returns true whatever fields are set, so this message never fails an initialization check on
    /// its own account.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    /// <summary>
    /// Emits each present field in ascending field-number order, then the preserved unknown fields,
    /// so parsing and then writing keeps data this type does not recognize. The name passed with
    /// each write is looked up by the field's position in the sorted name table, not by its field
    /// number.
    /// </summary>
    public override void WriteTo(pb::ICodedOutputStream output) {
      // Fills memoizedSerializedSize before any bytes are written; the returned value is not used
      // here.
      CalcSerializedSize();
      string[] field_names = _tProtoStepCutoffFieldNames;
      if (hasCurrent) {
        // Index 6 of the sorted table is "Current". Every later call pairs a field number with
        // that field's own index in the same way, for example field 2 with index 15, "Voltage".
        output.WriteMessage(1, field_names[6], Current);
      }
      if (hasVoltage) {
        output.WriteMessage(2, field_names[15], Voltage);
      }
      if (hasTime) {
        output.WriteMessage(3, field_names[14], Time);
      }
      if (hasCapacity) {
        output.WriteMessage(4, field_names[5], Capacity);
      }
      if (hasEnergy) {
        output.WriteMessage(5, field_names[10], Energy);
      }
      if (hasDetalVol) {
        output.WriteMessage(6, field_names[9], DetalVol);
      }
      if (hasPulseVolLower) {
        output.WriteMessage(7, field_names[12], PulseVolLower);
      }
      // Written whenever the presence flag is set, so an explicit false goes onto the wire as tag
      // 64 followed by 0.
      if (hasHasVolBefStart) {
        output.WriteBool(8, field_names[11], HasVolBefStart);
      }
      if (hasAuxTempUpper) {
        output.WriteMessage(9, field_names[2], AuxTempUpper);
      }
      if (hasAuxTempLower) {
        output.WriteMessage(10, field_names[1], AuxTempLower);
      }
      if (hasAuxVolUpper) {
        output.WriteMessage(11, field_names[4], AuxVolUpper);
      }
      if (hasAuxVolLower) {
        output.WriteMessage(12, field_names[3], AuxVolLower);
      }
      if (hasSOCCutOff) {
        output.WriteMessage(13, field_names[13], SOCCutOff);
      }
      if (hasCutoffCRate) {
        output.WriteMessage(14, field_names[7], CutoffCRate);
      }
      if (hasAbsEndTime) {
        output.WriteMessage(15, field_names[0], AbsEndTime);
      }
      if (hasDVdt) {
        output.WriteMessage(16, field_names[8], DVdt);
      }
      // Appended after the known fields, so unrecognized data read by MergeFrom travels along on
      // re-serialization.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 means "not yet computed". The cached value stays correct because builders only write into
    /// a fresh instance they created, and they copy before changing any instance they have already
    /// returned.
    /// </summary>
    private int memoizedSerializedSize = -1;

    /// <summary>
    /// Uses the cached size when there is one; otherwise it computes the size and caches it.
    /// </summary>
    public override int SerializedSize {
      get {
        int size = memoizedSerializedSize;
        if (size != -1) return size;
        return CalcSerializedSize();
      }
    }

    /// <summary>
    /// Sums the encoded size of every present field plus the unknown fields, then caches the total.
    /// A nested message counts its tag, length prefix and body; the bool counts its tag plus one
    /// value byte. For example, a message with only HasVolBefStart set and no unknown fields comes
    /// to 1 + 1 = 2 bytes.
    /// </summary>
    private int CalcSerializedSize() {
      int size = memoizedSerializedSize;
      // Returns early on a cached size, so repeated calls, including the one at the top of
      // WriteTo, do the summation only once per instance.
      if (size != -1) return size;

      size = 0;
      if (hasCurrent) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, Current);
      }
      if (hasVoltage) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, Voltage);
      }
      if (hasTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, Time);
      }
      if (hasCapacity) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, Capacity);
      }
      if (hasEnergy) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, Energy);
      }
      if (hasDetalVol) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, DetalVol);
      }
      if (hasPulseVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, PulseVolLower);
      }
      if (hasHasVolBefStart) {
        size += pb::CodedOutputStream.ComputeBoolSize(8, HasVolBefStart);
      }
      if (hasAuxTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, AuxTempUpper);
      }
      if (hasAuxTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, AuxTempLower);
      }
      if (hasAuxVolUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, AuxVolUpper);
      }
      if (hasAuxVolLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, AuxVolLower);
      }
      if (hasSOCCutOff) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, SOCCutOff);
      }
      if (hasCutoffCRate) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, CutoffCRate);
      }
      if (hasAbsEndTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, AbsEndTime);
      }
      if (hasDVdt) {
        size += pb::CodedOutputStream.ComputeMessageSize(16, DVdt);
      }
      // Unknown fields count toward the total so the size matches exactly what WriteTo emits.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Every ParseFrom overload creates a fresh builder, merges the input into it and finishes with
    /// BuildParsed. The cast gives back the concrete Builder type from the inherited MergeFrom
    /// overload.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    /// <summary>
    /// Same path, with the extension registry passed down to the nested message reads.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Parses a whole byte array as one message.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TProtoStepCutoff ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Treats the rest of the stream as a single message. Use ParseDelimitedFrom when several
    /// messages follow one another, each with a length prefix.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepCutoff ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Parses from an already-positioned coded stream, with no extensions registered.
    /// </summary>
    public static TProtoStepCutoff ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TProtoStepCutoff ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint length prefix first and then only that many bytes, so several messages can
    /// share one stream.
    /// </summary>
    public static TProtoStepCutoff ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TProtoStepCutoff ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns the same instance unchanged. The builder's resultIsReadOnly flag is what keeps a
    /// returned message from further change, by forcing a copy before any later write.
    /// </summary>
    private TProtoStepCutoff MakeReadOnly() {
      return this;
    }

    /// <summary>
    /// The new builder shares DefaultInstance and copies nothing until its first change.
    /// </summary>
    public static Builder CreateBuilder() { return new Builder(); }

    /// <summary>
    /// The builder shares this instance until its first change, so converting costs nothing and
    /// leaves this message as it is.
    /// </summary>
    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    /// <summary>
    /// Same as ToBuilder, for any existing message passed in.
    /// </summary>
    public static Builder CreateBuilder(TProtoStepCutoff prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TProtoStepCutoff, TProtoStepCutoff.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing the default instance in read-only mode; PrepareBuilder copies it on the
      /// first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Shares cloneFrom rather than copying it; the read-only flag makes sure cloneFrom is copied
      /// before anything is changed.
      /// </summary>
      internal Builder(TProtoStepCutoff cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result may be shared with others (the default instance, a prototype, or a
      /// message already returned by BuildPartial) and so must not be written.
      /// </summary>
      private bool resultIsReadOnly;

      /// <summary>
      /// The message under construction; after PrepareBuilder, every setter writes straight into
      /// its private fields.
      /// </summary>
      private TProtoStepCutoff result;

      /// <summary>
      /// Copy-on-write step called at the start of every change. If result is shared, it is
      /// replaced with a fresh instance and the old one is merged in, so the old message is never
      /// altered. For example, after BuildPartial returns message m, a later SetVoltage first
      /// copies m's present fields into a new instance and then sets field 2, and m still reads as
      /// before.
      /// </summary>
      private TProtoStepCutoff PrepareBuilder() {
        if (resultIsReadOnly) {
          TProtoStepCutoff original = result;
          result = new TProtoStepCutoff();
          // The flag is cleared before merging because MergeFrom calls PrepareBuilder again; with
          // the flag still set, that call would copy once more and recurse without end.
          resultIsReadOnly = false;
          // When original is the default instance, the typed MergeFrom returns immediately,
          // leaving the fresh instance empty.
          MergeFrom(original);
        }
        return result;
      }

      /// <summary>
      /// Always true, because the message's own check accepts any combination of fields.
      /// </summary>
      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      /// <summary>
      /// Routing through PrepareBuilder means the base class only ever sees a private, writable
      /// instance.
      /// </summary>
      protected override TProtoStepCutoff MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Falls back to the shared default instance without altering the current result, which may
      /// already belong to a built message.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A read-only result can be shared by both builders. A writable one is copied through
      /// MergeFrom so that the two builders never write into the same instance.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TProtoStepCutoff.Descriptor; }
      }

      public override TProtoStepCutoff DefaultInstanceForType {
        get { return TProtoStepCutoff.DefaultInstance; }
      }

      /// <summary>
      /// Returns the current instance without copying and marks it as shared. Two calls in a row
      /// return the same reference, and a builder that was never changed returns whatever it
      /// started from, such as DefaultInstance.
      /// </summary>
      public override TProtoStepCutoff BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        // From here on any change goes through PrepareBuilder's copy, so the message returned
        // below stays fixed.
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      /// <summary>
      /// Uses the typed field-by-field merge when the argument is this message type; any other
      /// message goes to the base class's general merge.
      /// </summary>
      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TProtoStepCutoff) {
          return MergeFrom((TProtoStepCutoff) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      /// <summary>
      /// Takes only the fields present in other. Nested messages are combined through the MergeX
      /// methods, the bool is overwritten, and unknown fields are merged in last.
      /// </summary>
      public override Builder MergeFrom(TProtoStepCutoff other) {
        // A reference check against the shared empty message skips all work, including the copy in
        // PrepareBuilder. A different empty instance simply passes every presence test below
        // without effect.
        if (other == TProtoStepCutoff.DefaultInstance) return this;
        // Copies once up front so the per-field calls below find result already writable and do
        // not copy again.
        PrepareBuilder();
        if (other.HasCurrent) {
          MergeCurrent(other.Current);
        }
        if (other.HasVoltage) {
          MergeVoltage(other.Voltage);
        }
        if (other.HasTime) {
          MergeTime(other.Time);
        }
        if (other.HasCapacity) {
          MergeCapacity(other.Capacity);
        }
        if (other.HasEnergy) {
          MergeEnergy(other.Energy);
        }
        if (other.HasDetalVol) {
          MergeDetalVol(other.DetalVol);
        }
        if (other.HasPulseVolLower) {
          MergePulseVolLower(other.PulseVolLower);
        }
        if (other.HasHasVolBefStart) {
          // A scalar has nothing to combine, so other's value, even false, replaces this one and
          // marks the field present.
          HasVolBefStart = other.HasVolBefStart;
        }
        if (other.HasAuxTempUpper) {
          MergeAuxTempUpper(other.AuxTempUpper);
        }
        if (other.HasAuxTempLower) {
          MergeAuxTempLower(other.AuxTempLower);
        }
        if (other.HasAuxVolUpper) {
          MergeAuxVolUpper(other.AuxVolUpper);
        }
        if (other.HasAuxVolLower) {
          MergeAuxVolLower(other.AuxVolLower);
        }
        if (other.HasSOCCutOff) {
          MergeSOCCutOff(other.SOCCutOff);
        }
        if (other.HasCutoffCRate) {
          MergeCutoffCRate(other.CutoffCRate);
        }
        if (other.HasAbsEndTime) {
          MergeAbsEndTime(other.AbsEndTime);
        }
        if (other.HasDVdt) {
          MergeDVdt(other.DVdt);
        }
        // Merges other's unrecognized fields into this builder's set rather than replacing them.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      /// <summary>
      /// Parses with an empty extension registry.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Reads tags until ReadTag reports the end of input and dispatches each one to its field. A
      /// field that occurs more than once is merged into the value already held rather than
      /// replacing it, the same behaviour as the typed MergeFrom.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        // Created only when the first unrecognized field shows up, seeded from the existing
        // unknown fields, so input without any allocates nothing.
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          // A zero tag paired with a name comes from input that identifies fields by name; the
          // name is turned into the real tag through the sorted tables. Example: "Voltage" is
          // found at index 15, giving tag 18, which the switch then handles as field 2.
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tProtoStepCutoffFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tProtoStepCutoffFieldTags[field_ordinal];
            else {
              // A name missing from the table is kept as an unknown field, and the loop moves on
              // to the next tag without reaching the switch.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          switch (tag) {
            // A zero tag without a known name cannot identify any field, so parsing stops with an
            // invalid-tag error.
            case 0: {
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag ends this message when it is read as an embedded group. Unknown
              // fields collected so far are stored before the early return, because the
              // end-of-input code below is skipped.
              if (pb::WireFormat.IsEndGroupTag(tag)) {
                if (unknownFields != null) {
                  this.UnknownFields = unknownFields.Build();
                }
                return this;
              }
              // Any other unrecognized tag is kept as an unknown field so that WriteTo emits it
              // again later.
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              break;
            }
            // Field 1. The sub-builder starts from the existing value when one is present, so a
            // repeated occurrence merges into it. Assigning through the Current property then goes
            // through SetCurrent, which also sets hasCurrent.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCurrent) {
                subBuilder.MergeFrom(Current);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Current = subBuilder.BuildPartial();
              break;
            }
            // Field 2, handled with the same merge-then-assign pattern.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasVoltage) {
                subBuilder.MergeFrom(Voltage);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Voltage = subBuilder.BuildPartial();
              break;
            }
            // Field 3 uses the UInt64Value builder but otherwise follows the same pattern.
            case 26: {
              global::google.protobuf.UInt64Value.Builder subBuilder = global::google.protobuf.UInt64Value.CreateBuilder();
              if (result.hasTime) {
                subBuilder.MergeFrom(Time);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Time = subBuilder.BuildPartial();
              break;
            }
            // Field 4, merged through a DoubleValue builder.
            case 34: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasCapacity) {
                subBuilder.MergeFrom(Capacity);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Capacity = subBuilder.BuildPartial();
              break;
            }
            // Field 5, DoubleValue, same pattern.
            case 42: {
              global::google.protobuf.DoubleValue.Builder subBuilder = global::google.protobuf.DoubleValue.CreateBuilder();
              if (result.hasEnergy) {
                subBuilder.MergeFrom(Energy);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              Energy = subBuilder.BuildPartial();
              break;
            }
            // Field 6, FloatValue.
            case 50: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasDetalVol) {
                subBuilder.MergeFrom(DetalVol);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DetalVol = subBuilder.BuildPartial();
              break;
            }
            // Field 7, FloatValue.
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasPulseVolLower) {
                subBuilder.MergeFrom(PulseVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              PulseVolLower = subBuilder.BuildPartial();
              break;
            }
            // Field 8. ReadBool stores into the value field by reference, and its return value
            // becomes the presence flag, so a successful read marks the bool present even when the
            // value read is false.
            case 64: {
              result.hasHasVolBefStart = input.ReadBool(ref result.hasVolBefStart_);
              break;
            }
            // Field 9, FloatValue.
            case 74: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempUpper) {
                subBuilder.MergeFrom(AuxTempUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempUpper = subBuilder.BuildPartial();
              break;
            }
            // Field 10, FloatValue.
            case 82: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxTempLower) {
                subBuilder.MergeFrom(AuxTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxTempLower = subBuilder.BuildPartial();
              break;
            }
            // Field 11, FloatValue.
            case 90: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolUpper) {
                subBuilder.MergeFrom(AuxVolUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolUpper = subBuilder.BuildPartial();
              break;
            }
            // Field 12, FloatValue.
            case 98: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasAuxVolLower) {
                subBuilder.MergeFrom(AuxVolLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AuxVolLower = subBuilder.BuildPartial();
              break;
            }
            // Field 13, FloatValue.
            case 106: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasSOCCutOff) {
                subBuilder.MergeFrom(SOCCutOff);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              SOCCutOff = subBuilder.BuildPartial();
              break;
            }
            // Field 14, FloatValue.
            case 114: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasCutoffCRate) {
                subBuilder.MergeFrom(CutoffCRate);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CutoffCRate = subBuilder.BuildPartial();
              break;
            }
            // Field 15 nests a TProtoAbsEndTime, whose own builder reads the nested bytes.
            case 122: {
              global::BTSPLUS.TProtoAbsEndTime.Builder subBuilder = global::BTSPLUS.TProtoAbsEndTime.CreateBuilder();
              if (result.hasAbsEndTime) {
                subBuilder.MergeFrom(AbsEndTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              AbsEndTime = subBuilder.BuildPartial();
              break;
            }
            // Field 16 has the two-byte tag 130 and nests a TProtoDTVdtSetting.
            case 130: {
              global::BTSPLUS.TProtoDTVdtSetting.Builder subBuilder = global::BTSPLUS.TProtoDTVdtSetting.CreateBuilder();
              if (result.hasDVdt) {
                subBuilder.MergeFrom(DVdt);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              DVdt = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // The collected unknown fields are installed only once, after the input ends, and replace
        // the previous set with the merged one.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads straight from result without PrepareBuilder, so checking presence never forces a
      /// copy.
      /// </summary>
      public bool HasCurrent {
        get { return result.hasCurrent; }
      }

      /// <summary>
      /// The getter reads through to result and yields the default instance when the field is
      /// unset; the setter goes through SetCurrent, so assigning null throws.
      /// </summary>
      public global::google.protobuf.FloatValue Current {
        get { return result.Current; }
        set { SetCurrent(value); }
      }

      /// <summary>
      /// Replaces any existing value outright. Null throws before PrepareBuilder runs, so a failed
      /// call leaves the builder as it was.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = value;
        return this;
      }

      /// <summary>
      /// Stores builderForValue.Build() as taken at the time of the call, instead of keeping the
      /// builder itself.
      /// </summary>
      public Builder SetCurrent(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCurrent = true;
        result.current_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines value into the existing one only when a value is present and is not the shared
      /// default; otherwise value is stored as is. For example, with hasCurrent false the call is
      /// just an assignment. With a non-default current_ already set, both are merged through a
      /// FloatValue builder, and the outcome replaces current_.
      /// </summary>
      public Builder MergeCurrent(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCurrent &&
            result.current_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.current_ = global::google.protobuf.FloatValue.CreateBuilder(result.current_).MergeFrom(value).BuildPartial();
        } else {
          result.current_ = value;
        }
        result.hasCurrent = true;
        return this;
      }

      /// <summary>
      /// Unsets field 1: Current then reads as the FloatValue default instance, and WriteTo and
      /// CalcSerializedSize skip the field.
      /// </summary>
      public Builder ClearCurrent() {
        PrepareBuilder();
        result.hasCurrent = false;
        result.current_ = null;
        return this;
      }

      public bool HasVoltage {
        get { return result.hasVoltage; }
      }

      public global::google.protobuf.FloatValue Voltage {
        get { return result.Voltage; }
        set { SetVoltage(value); }
      }

      /// <summary>
      /// Same contract as SetCurrent, applied to field 2.
      /// </summary>
      public Builder SetVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = value;
        return this;
      }

      public Builder SetVoltage(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasVoltage = true;
        result.voltage_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default Voltage, otherwise assigns; presence is set in both
      /// cases.
      /// </summary>
      public Builder MergeVoltage(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasVoltage &&
            result.voltage_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.voltage_ = global::google.protobuf.FloatValue.CreateBuilder(result.voltage_).MergeFrom(value).BuildPartial();
        } else {
          result.voltage_ = value;
        }
        result.hasVoltage = true;
        return this;
      }

      /// <summary>
      /// Unsets field 2 and drops the stored wrapper.
      /// </summary>
      public Builder ClearVoltage() {
        PrepareBuilder();
        result.hasVoltage = false;
        result.voltage_ = null;
        return this;
      }

      public bool HasTime {
        get { return result.hasTime; }
      }

      public global::google.protobuf.UInt64Value Time {
        get { return result.Time; }
        set { SetTime(value); }
      }

      /// <summary>
      /// Stores a UInt64Value; null throws before the builder changes.
      /// </summary>
      public Builder SetTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = value;
        return this;
      }

      public Builder SetTime(global::google.protobuf.UInt64Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasTime = true;
        result.time_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default Time through a UInt64Value builder, otherwise assigns.
      /// </summary>
      public Builder MergeTime(global::google.protobuf.UInt64Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasTime &&
            result.time_ != global::google.protobuf.UInt64Value.DefaultInstance) {
            result.time_ = global::google.protobuf.UInt64Value.CreateBuilder(result.time_).MergeFrom(value).BuildPartial();
        } else {
          result.time_ = value;
        }
        result.hasTime = true;
        return this;
      }

      /// <summary>
      /// Unsets field 3.
      /// </summary>
      public Builder ClearTime() {
        PrepareBuilder();
        result.hasTime = false;
        result.time_ = null;
        return this;
      }

      public bool HasCapacity {
        get { return result.hasCapacity; }
      }

      public global::google.protobuf.DoubleValue Capacity {
        get { return result.Capacity; }
        set { SetCapacity(value); }
      }

      /// <summary>
      /// Stores a DoubleValue for field 4, replacing any earlier one.
      /// </summary>
      public Builder SetCapacity(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCapacity = true;
        result.capacity_ = value;
        return this;
      }

      public Builder SetCapacity(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCapacity = true;
        result.capacity_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges through a DoubleValue builder when a non-default Capacity is already held.
      /// </summary>
      public Builder MergeCapacity(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCapacity &&
            result.capacity_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.capacity_ = global::google.protobuf.DoubleValue.CreateBuilder(result.capacity_).MergeFrom(value).BuildPartial();
        } else {
          result.capacity_ = value;
        }
        result.hasCapacity = true;
        return this;
      }

      /// <summary>
      /// Unsets field 4.
      /// </summary>
      public Builder ClearCapacity() {
        PrepareBuilder();
        result.hasCapacity = false;
        result.capacity_ = null;
        return this;
      }

      public bool HasEnergy {
        get { return result.hasEnergy; }
      }

      public global::google.protobuf.DoubleValue Energy {
        get { return result.Energy; }
        set { SetEnergy(value); }
      }

      /// <summary>
      /// Stores a DoubleValue for field 5.
      /// </summary>
      public Builder SetEnergy(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasEnergy = true;
        result.energy_ = value;
        return this;
      }

      public Builder SetEnergy(global::google.protobuf.DoubleValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasEnergy = true;
        result.energy_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule as MergeCapacity, for field 5.
      /// </summary>
      public Builder MergeEnergy(global::google.protobuf.DoubleValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasEnergy &&
            result.energy_ != global::google.protobuf.DoubleValue.DefaultInstance) {
            result.energy_ = global::google.protobuf.DoubleValue.CreateBuilder(result.energy_).MergeFrom(value).BuildPartial();
        } else {
          result.energy_ = value;
        }
        result.hasEnergy = true;
        return this;
      }

      /// <summary>
      /// Unsets field 5.
      /// </summary>
      public Builder ClearEnergy() {
        PrepareBuilder();
        result.hasEnergy = false;
        result.energy_ = null;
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
      /// Stores a FloatValue for field 6.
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

      /// <summary>
      /// Merges into an existing non-default DetalVol, otherwise assigns.
      /// </summary>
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

      /// <summary>
      /// Unsets field 6.
      /// </summary>
      public Builder ClearDetalVol() {
        PrepareBuilder();
        result.hasDetalVol = false;
        result.detalVol_ = null;
        return this;
      }

      public bool HasPulseVolLower {
        get { return result.hasPulseVolLower; }
      }

      public global::google.protobuf.FloatValue PulseVolLower {
        get { return result.PulseVolLower; }
        set { SetPulseVolLower(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 7.
      /// </summary>
      public Builder SetPulseVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasPulseVolLower = true;
        result.pulseVolLower_ = value;
        return this;
      }

      public Builder SetPulseVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasPulseVolLower = true;
        result.pulseVolLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default PulseVolLower, otherwise assigns.
      /// </summary>
      public Builder MergePulseVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasPulseVolLower &&
            result.pulseVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.pulseVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.pulseVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.pulseVolLower_ = value;
        }
        result.hasPulseVolLower = true;
        return this;
      }

      /// <summary>
      /// Unsets field 7.
      /// </summary>
      public Builder ClearPulseVolLower() {
        PrepareBuilder();
        result.hasPulseVolLower = false;
        result.pulseVolLower_ = null;
        return this;
      }

      /// <summary>
      /// Reports whether the bool is present, which its value alone cannot show.
      /// </summary>
      public bool HasHasVolBefStart {
        get { return result.hasHasVolBefStart; }
      }

      public bool HasVolBefStart {
        get { return result.HasVolBefStart; }
        set { SetHasVolBefStart(value); }
      }

      /// <summary>
      /// Unlike the message setters there is no null check, and setting false still marks the field
      /// present, so it is written as tag 64 with value 0.
      /// </summary>
      public Builder SetHasVolBefStart(bool value) {
        PrepareBuilder();
        result.hasHasVolBefStart = true;
        result.hasVolBefStart_ = value;
        return this;
      }

      /// <summary>
      /// Resets both the flag and the value to false, so the field is skipped on write.
      /// </summary>
      public Builder ClearHasVolBefStart() {
        PrepareBuilder();
        result.hasHasVolBefStart = false;
        result.hasVolBefStart_ = false;
        return this;
      }

      public bool HasAuxTempUpper {
        get { return result.hasAuxTempUpper; }
      }

      public global::google.protobuf.FloatValue AuxTempUpper {
        get { return result.AuxTempUpper; }
        set { SetAuxTempUpper(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 9.
      /// </summary>
      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = value;
        return this;
      }

      public Builder SetAuxTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempUpper = true;
        result.auxTempUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges into an existing non-default AuxTempUpper, otherwise assigns.
      /// </summary>
      public Builder MergeAuxTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempUpper &&
            result.auxTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempUpper_ = value;
        }
        result.hasAuxTempUpper = true;
        return this;
      }

      /// <summary>
      /// Unsets field 9.
      /// </summary>
      public Builder ClearAuxTempUpper() {
        PrepareBuilder();
        result.hasAuxTempUpper = false;
        result.auxTempUpper_ = null;
        return this;
      }

      public bool HasAuxTempLower {
        get { return result.hasAuxTempLower; }
      }

      public global::google.protobuf.FloatValue AuxTempLower {
        get { return result.AuxTempLower; }
        set { SetAuxTempLower(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 10.
      /// </summary>
      public Builder SetAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = value;
        return this;
      }

      public Builder SetAuxTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxTempLower = true;
        result.auxTempLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 10.
      /// </summary>
      public Builder MergeAuxTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxTempLower &&
            result.auxTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxTempLower_ = value;
        }
        result.hasAuxTempLower = true;
        return this;
      }

      /// <summary>
      /// Unsets field 10.
      /// </summary>
      public Builder ClearAuxTempLower() {
        PrepareBuilder();
        result.hasAuxTempLower = false;
        result.auxTempLower_ = null;
        return this;
      }

      public bool HasAuxVolUpper {
        get { return result.hasAuxVolUpper; }
      }

      public global::google.protobuf.FloatValue AuxVolUpper {
        get { return result.AuxVolUpper; }
        set { SetAuxVolUpper(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 11.
      /// </summary>
      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = value;
        return this;
      }

      public Builder SetAuxVolUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolUpper = true;
        result.auxVolUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 11.
      /// </summary>
      public Builder MergeAuxVolUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolUpper &&
            result.auxVolUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolUpper_ = value;
        }
        result.hasAuxVolUpper = true;
        return this;
      }

      /// <summary>
      /// Unsets field 11.
      /// </summary>
      public Builder ClearAuxVolUpper() {
        PrepareBuilder();
        result.hasAuxVolUpper = false;
        result.auxVolUpper_ = null;
        return this;
      }

      public bool HasAuxVolLower {
        get { return result.hasAuxVolLower; }
      }

      public global::google.protobuf.FloatValue AuxVolLower {
        get { return result.AuxVolLower; }
        set { SetAuxVolLower(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 12.
      /// </summary>
      public Builder SetAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = value;
        return this;
      }

      public Builder SetAuxVolLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAuxVolLower = true;
        result.auxVolLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 12.
      /// </summary>
      public Builder MergeAuxVolLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAuxVolLower &&
            result.auxVolLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.auxVolLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.auxVolLower_).MergeFrom(value).BuildPartial();
        } else {
          result.auxVolLower_ = value;
        }
        result.hasAuxVolLower = true;
        return this;
      }

      /// <summary>
      /// Unsets field 12.
      /// </summary>
      public Builder ClearAuxVolLower() {
        PrepareBuilder();
        result.hasAuxVolLower = false;
        result.auxVolLower_ = null;
        return this;
      }

      public bool HasSOCCutOff {
        get { return result.hasSOCCutOff; }
      }

      public global::google.protobuf.FloatValue SOCCutOff {
        get { return result.SOCCutOff; }
        set { SetSOCCutOff(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 13.
      /// </summary>
      public Builder SetSOCCutOff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasSOCCutOff = true;
        result.sOCCutOff_ = value;
        return this;
      }

      public Builder SetSOCCutOff(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasSOCCutOff = true;
        result.sOCCutOff_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 13.
      /// </summary>
      public Builder MergeSOCCutOff(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasSOCCutOff &&
            result.sOCCutOff_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.sOCCutOff_ = global::google.protobuf.FloatValue.CreateBuilder(result.sOCCutOff_).MergeFrom(value).BuildPartial();
        } else {
          result.sOCCutOff_ = value;
        }
        result.hasSOCCutOff = true;
        return this;
      }

      /// <summary>
      /// Unsets field 13.
      /// </summary>
      public Builder ClearSOCCutOff() {
        PrepareBuilder();
        result.hasSOCCutOff = false;
        result.sOCCutOff_ = null;
        return this;
      }

      public bool HasCutoffCRate {
        get { return result.hasCutoffCRate; }
      }

      public global::google.protobuf.FloatValue CutoffCRate {
        get { return result.CutoffCRate; }
        set { SetCutoffCRate(value); }
      }

      /// <summary>
      /// Stores a FloatValue for field 14.
      /// </summary>
      public Builder SetCutoffCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCutoffCRate = true;
        result.cutoffCRate_ = value;
        return this;
      }

      public Builder SetCutoffCRate(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCutoffCRate = true;
        result.cutoffCRate_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same merge rule for field 14.
      /// </summary>
      public Builder MergeCutoffCRate(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCutoffCRate &&
            result.cutoffCRate_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.cutoffCRate_ = global::google.protobuf.FloatValue.CreateBuilder(result.cutoffCRate_).MergeFrom(value).BuildPartial();
        } else {
          result.cutoffCRate_ = value;
        }
        result.hasCutoffCRate = true;
        return this;
      }

      /// <summary>
      /// Unsets field 14.
      /// </summary>
      public Builder ClearCutoffCRate() {
        PrepareBuilder();
        result.hasCutoffCRate = false;
        result.cutoffCRate_ = null;
        return this;
      }

      public bool HasAbsEndTime {
        get { return result.hasAbsEndTime; }
      }

      public global::BTSPLUS.TProtoAbsEndTime AbsEndTime {
        get { return result.AbsEndTime; }
        set { SetAbsEndTime(value); }
      }

      /// <summary>
      /// Stores a TProtoAbsEndTime for field 15, replacing any earlier one.
      /// </summary>
      public Builder SetAbsEndTime(global::BTSPLUS.TProtoAbsEndTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasAbsEndTime = true;
        result.absEndTime_ = value;
        return this;
      }

      public Builder SetAbsEndTime(global::BTSPLUS.TProtoAbsEndTime.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasAbsEndTime = true;
        result.absEndTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default AbsEndTime is already held, merging goes through TProtoAbsEndTime's own
      /// builder, so that type decides how its nested fields combine.
      /// </summary>
      public Builder MergeAbsEndTime(global::BTSPLUS.TProtoAbsEndTime value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasAbsEndTime &&
            result.absEndTime_ != global::BTSPLUS.TProtoAbsEndTime.DefaultInstance) {
            result.absEndTime_ = global::BTSPLUS.TProtoAbsEndTime.CreateBuilder(result.absEndTime_).MergeFrom(value).BuildPartial();
        } else {
          result.absEndTime_ = value;
        }
        result.hasAbsEndTime = true;
        return this;
      }

      /// <summary>
      /// Unsets field 15; AbsEndTime then reads as TProtoAbsEndTime.DefaultInstance.
      /// </summary>
      public Builder ClearAbsEndTime() {
        PrepareBuilder();
        result.hasAbsEndTime = false;
        result.absEndTime_ = null;
        return this;
      }

      public bool HasDVdt {
        get { return result.hasDVdt; }
      }

      public global::BTSPLUS.TProtoDTVdtSetting DVdt {
        get { return result.DVdt; }
        set { SetDVdt(value); }
      }

      /// <summary>
      /// Stores a TProtoDTVdtSetting for field 16.
      /// </summary>
      public Builder SetDVdt(global::BTSPLUS.TProtoDTVdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasDVdt = true;
        result.dVdt_ = value;
        return this;
      }

      public Builder SetDVdt(global::BTSPLUS.TProtoDTVdtSetting.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasDVdt = true;
        result.dVdt_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Merges through TProtoDTVdtSetting's builder when a non-default value is already held,
      /// otherwise assigns.
      /// </summary>
      public Builder MergeDVdt(global::BTSPLUS.TProtoDTVdtSetting value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasDVdt &&
            result.dVdt_ != global::BTSPLUS.TProtoDTVdtSetting.DefaultInstance) {
            result.dVdt_ = global::BTSPLUS.TProtoDTVdtSetting.CreateBuilder(result.dVdt_).MergeFrom(value).BuildPartial();
        } else {
          result.dVdt_ = value;
        }
        result.hasDVdt = true;
        return this;
      }

      /// <summary>
      /// Unsets field 16, so its two-byte tag 130 no longer appears in the output.
      /// </summary>
      public Builder ClearDVdt() {
        PrepareBuilder();
        result.hasDVdt = false;
        result.dVdt_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
