/*
 * Holds a message of fifteen optional settings, each an embedded message: FloatValue, UInt32Value,
 * or one of TReleaseAirPressureTimeOut, TIdleVoltPress and TProtoFanCtrl. Every field keeps a
 * has-flag beside a nullable reference, and its getter falls back to the type's DefaultInstance,
 * so reads never give null while HasX tells unset from set. WriteTo and CalcSerializedSize walk
 * the fields in number order and emit each set one as a length-delimited sub-message. The
 * Builder's tag loop merges repeated occurrences of a field. Per field, the Builder offers Set,
 * Set-from-builder, Merge and Clear, and copies its shared instance on the first write.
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
  /// Message TPacketGlobalPrt of GlobalPrt.proto (BTSPLUS.GlobalPrt), fields and numbers as its embedded descriptor gives them.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public sealed partial class TPacketGlobalPrt : pb::GeneratedMessage<TPacketGlobalPrt, TPacketGlobalPrt.Builder>, ProtoInterface {
    private static readonly TPacketGlobalPrt defaultInstance;

    private static readonly string[] _tPacketGlobalPrtFieldNames;

    private static readonly uint[] _tPacketGlobalPrtFieldTags;

    static TPacketGlobalPrt() {
      defaultInstance = new TPacketGlobalPrt().MakeReadOnly();
      // Names in ordinal order for the parse loop's BinarySearch, so an index here is not a field
      // number. FireTempUpper (field 1) sits at index 4, and CCDelaySampling (field 15) at index
      // 0.
      _tPacketGlobalPrtFieldNames = new string[] { "CCDelaySampling", "CommAbnormalTimeout", "FanCtrl", "FireTempLower", "FireTempUpper", "FixErrAuxVoltLower", "FixErrAuxVoltUpper", "FixErrVoltLower", "FixErrVoltUpper", "IdleVoltPress", "ProcessType", "RecordZeroTime", "ReleaseAirPressureTimeOut", "StepSwitchCountTimeWhenRecvXwjData", "StepSwitchProtWhenFanAbor",  };
      // A tag is the field number times 8 plus 2, wire type 2 being length-delimited. Index 4
      // (field 1) holds 10 and index 0 (field 15) holds 122. Every tag is below 128, so each fits
      // in one byte.
      _tPacketGlobalPrtFieldTags = new uint[] { 122, 106, 82, 18, 10, 66, 58, 34, 26, 74, 114, 50, 42, 98, 90,  };
      // Runs GlobalPrt's static initializer so the descriptor and accessor table used below exist;
      // the comparison result is ignored.
      object.ReferenceEquals(global::BTSPLUS.GlobalPrt.Descriptor, null);
    }

    private TPacketGlobalPrt() { }

    public static TPacketGlobalPrt DefaultInstance {
      get { return defaultInstance; }
    }

    public override TPacketGlobalPrt DefaultInstanceForType {
      get { return DefaultInstance; }
    }

    protected override TPacketGlobalPrt ThisMessage {
      get { return this; }
    }

    public static pbd::MessageDescriptor Descriptor {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TPacketGlobalPrt__Descriptor; }
    }

    protected override pb::FieldAccess.FieldAccessorTable<TPacketGlobalPrt, TPacketGlobalPrt.Builder> InternalFieldAccessors {
      get { return global::BTSPLUS.GlobalPrt.internal__static_BTSPLUS_TPacketGlobalPrt__FieldAccessorTable; }
    }

    /// <summary>
    /// Field 1, tag 10 (1×8+2). Its name is at index 4 of the sorted table, which is why WriteTo
    /// passes field_names[4].
    /// </summary>
    public const int FireTempUpperFieldNumber = 1;

    /// <summary>
    /// Presence flag for field 1. WriteTo, CalcSerializedSize and MergeFrom test this flag, never
    /// the reference, so an empty FloatValue that was set still counts.
    /// </summary>
    private bool hasFireTempUpper;

    /// <summary>
    /// Null until set or parsed, and null again after ClearFireTempUpper.
    /// </summary>
    private global::google.protobuf.FloatValue fireTempUpper_;

    public bool HasFireTempUpper {
      get { return hasFireTempUpper; }
    }

    /// <summary>
    /// Never null: when unset it gives FloatValue.DefaultInstance, so callers check
    /// HasFireTempUpper to tell an unset field from an empty value.
    /// </summary>
    public global::google.protobuf.FloatValue FireTempUpper {
      get { return fireTempUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 2, tag 18 (2×8+2); name index 3.
    /// </summary>
    public const int FireTempLowerFieldNumber = 2;

    private bool hasFireTempLower;

    private global::google.protobuf.FloatValue fireTempLower_;

    public bool HasFireTempLower {
      get { return hasFireTempLower; }
    }

    public global::google.protobuf.FloatValue FireTempLower {
      get { return fireTempLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 3, tag 26; name index 8.
    /// </summary>
    public const int FixErrVoltUpperFieldNumber = 3;

    private bool hasFixErrVoltUpper;

    private global::google.protobuf.FloatValue fixErrVoltUpper_;

    public bool HasFixErrVoltUpper {
      get { return hasFixErrVoltUpper; }
    }

    public global::google.protobuf.FloatValue FixErrVoltUpper {
      get { return fixErrVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 4, tag 34; name index 7.
    /// </summary>
    public const int FixErrVoltLowerFieldNumber = 4;

    private bool hasFixErrVoltLower;

    private global::google.protobuf.FloatValue fixErrVoltLower_;

    public bool HasFixErrVoltLower {
      get { return hasFixErrVoltLower; }
    }

    public global::google.protobuf.FloatValue FixErrVoltLower {
      get { return fixErrVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 5, tag 42; name index 12. Unlike the wrapper fields, it holds a
    /// TReleaseAirPressureTimeOut, whose DefaultInstance the getter returns when unset.
    /// </summary>
    public const int ReleaseAirPressureTimeOutFieldNumber = 5;

    private bool hasReleaseAirPressureTimeOut;

    private global::BTSPLUS.TReleaseAirPressureTimeOut releaseAirPressureTimeOut_;

    public bool HasReleaseAirPressureTimeOut {
      get { return hasReleaseAirPressureTimeOut; }
    }

    public global::BTSPLUS.TReleaseAirPressureTimeOut ReleaseAirPressureTimeOut {
      get { return releaseAirPressureTimeOut_ ?? global::BTSPLUS.TReleaseAirPressureTimeOut.DefaultInstance; }
    }

    /// <summary>
    /// Field 6, tag 50; name index 11. A UInt32Value wrapper rather than a bare uint, so presence
    /// rests on the has-flag next to it.
    /// </summary>
    public const int RecordZeroTimeFieldNumber = 6;

    private bool hasRecordZeroTime;

    private global::google.protobuf.UInt32Value recordZeroTime_;

    public bool HasRecordZeroTime {
      get { return hasRecordZeroTime; }
    }

    public global::google.protobuf.UInt32Value RecordZeroTime {
      get { return recordZeroTime_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 7, tag 58; name index 6.
    /// </summary>
    public const int FixErrAuxVoltUpperFieldNumber = 7;

    private bool hasFixErrAuxVoltUpper;

    private global::google.protobuf.FloatValue fixErrAuxVoltUpper_;

    public bool HasFixErrAuxVoltUpper {
      get { return hasFixErrAuxVoltUpper; }
    }

    public global::google.protobuf.FloatValue FixErrAuxVoltUpper {
      get { return fixErrAuxVoltUpper_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 8, tag 66; name index 5.
    /// </summary>
    public const int FixErrAuxVoltLowerFieldNumber = 8;

    private bool hasFixErrAuxVoltLower;

    private global::google.protobuf.FloatValue fixErrAuxVoltLower_;

    public bool HasFixErrAuxVoltLower {
      get { return hasFixErrAuxVoltLower; }
    }

    public global::google.protobuf.FloatValue FixErrAuxVoltLower {
      get { return fixErrAuxVoltLower_ ?? global::google.protobuf.FloatValue.DefaultInstance; }
    }

    /// <summary>
    /// Field 9, tag 74; name index 9, the one field whose index matches its number. It holds a
    /// TIdleVoltPress.
    /// </summary>
    public const int IdleVoltPressFieldNumber = 9;

    private bool hasIdleVoltPress;

    private global::BTSPLUS.TIdleVoltPress idleVoltPress_;

    public bool HasIdleVoltPress {
      get { return hasIdleVoltPress; }
    }

    public global::BTSPLUS.TIdleVoltPress IdleVoltPress {
      get { return idleVoltPress_ ?? global::BTSPLUS.TIdleVoltPress.DefaultInstance; }
    }

    /// <summary>
    /// Field 10, tag 82; name index 2. It holds a TProtoFanCtrl.
    /// </summary>
    public const int FanCtrlFieldNumber = 10;

    private bool hasFanCtrl;

    private global::BTSPLUS.TProtoFanCtrl fanCtrl_;

    public bool HasFanCtrl {
      get { return hasFanCtrl; }
    }

    public global::BTSPLUS.TProtoFanCtrl FanCtrl {
      get { return fanCtrl_ ?? global::BTSPLUS.TProtoFanCtrl.DefaultInstance; }
    }

    /// <summary>
    /// Field 11, tag 90; name index 14, the last entry in sorted order.
    /// </summary>
    public const int StepSwitchProtWhenFanAborFieldNumber = 11;

    private bool hasStepSwitchProtWhenFanAbor;

    private global::google.protobuf.UInt32Value stepSwitchProtWhenFanAbor_;

    public bool HasStepSwitchProtWhenFanAbor {
      get { return hasStepSwitchProtWhenFanAbor; }
    }

    public global::google.protobuf.UInt32Value StepSwitchProtWhenFanAbor {
      get { return stepSwitchProtWhenFanAbor_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 12, tag 98; name index 13.
    /// </summary>
    public const int StepSwitchCountTimeWhenRecvXwjDataFieldNumber = 12;

    private bool hasStepSwitchCountTimeWhenRecvXwjData;

    private global::google.protobuf.UInt32Value stepSwitchCountTimeWhenRecvXwjData_;

    public bool HasStepSwitchCountTimeWhenRecvXwjData {
      get { return hasStepSwitchCountTimeWhenRecvXwjData; }
    }

    public global::google.protobuf.UInt32Value StepSwitchCountTimeWhenRecvXwjData {
      get { return stepSwitchCountTimeWhenRecvXwjData_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 13, tag 106; name index 1.
    /// </summary>
    public const int CommAbnormalTimeoutFieldNumber = 13;

    private bool hasCommAbnormalTimeout;

    private global::google.protobuf.UInt32Value commAbnormalTimeout_;

    public bool HasCommAbnormalTimeout {
      get { return hasCommAbnormalTimeout; }
    }

    public global::google.protobuf.UInt32Value CommAbnormalTimeout {
      get { return commAbnormalTimeout_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 14, tag 114; name index 10.
    /// </summary>
    public const int ProcessTypeFieldNumber = 14;

    private bool hasProcessType;

    private global::google.protobuf.UInt32Value processType_;

    public bool HasProcessType {
      get { return hasProcessType; }
    }

    public global::google.protobuf.UInt32Value ProcessType {
      get { return processType_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// Field 15, tag 122; name index 0. It is the highest field number whose tag still fits in one
    /// byte; a field 16 would need tag 130, which takes two.
    /// </summary>
    public const int CCDelaySamplingFieldNumber = 15;

    private bool hasCCDelaySampling;

    private global::google.protobuf.UInt32Value cCDelaySampling_;

    public bool HasCCDelaySampling {
      get { return hasCCDelaySampling; }
    }

    public global::google.protobuf.UInt32Value CCDelaySampling {
      get { return cCDelaySampling_ ?? global::google.protobuf.UInt32Value.DefaultInstance; }
    }

    /// <summary>
    /// This message requires no field; the sub-messages' own state is not consulted here.
    /// </summary>
    public override bool IsInitialized {
      get {
        return true;
      }
    }

    public override void WriteTo(pb::ICodedOutputStream output) {
      // Caches this message's size before writing. Each WriteMessage still takes its sub-message's
      // length to write the length prefix.
      CalcSerializedSize();
      string[] field_names = _tPacketGlobalPrtFieldNames;
      // Fields go out in number order, 1 to 15, while field_names is in name order, hence the
      // scattered indexes: field 1 uses index 4 and field 15 uses index 0.
      if (hasFireTempUpper) {
        output.WriteMessage(1, field_names[4], FireTempUpper);
      }
      if (hasFireTempLower) {
        output.WriteMessage(2, field_names[3], FireTempLower);
      }
      if (hasFixErrVoltUpper) {
        output.WriteMessage(3, field_names[8], FixErrVoltUpper);
      }
      if (hasFixErrVoltLower) {
        output.WriteMessage(4, field_names[7], FixErrVoltLower);
      }
      if (hasReleaseAirPressureTimeOut) {
        output.WriteMessage(5, field_names[12], ReleaseAirPressureTimeOut);
      }
      if (hasRecordZeroTime) {
        output.WriteMessage(6, field_names[11], RecordZeroTime);
      }
      if (hasFixErrAuxVoltUpper) {
        output.WriteMessage(7, field_names[6], FixErrAuxVoltUpper);
      }
      if (hasFixErrAuxVoltLower) {
        output.WriteMessage(8, field_names[5], FixErrAuxVoltLower);
      }
      if (hasIdleVoltPress) {
        output.WriteMessage(9, field_names[9], IdleVoltPress);
      }
      if (hasFanCtrl) {
        output.WriteMessage(10, field_names[2], FanCtrl);
      }
      if (hasStepSwitchProtWhenFanAbor) {
        output.WriteMessage(11, field_names[14], StepSwitchProtWhenFanAbor);
      }
      if (hasStepSwitchCountTimeWhenRecvXwjData) {
        output.WriteMessage(12, field_names[13], StepSwitchCountTimeWhenRecvXwjData);
      }
      if (hasCommAbnormalTimeout) {
        output.WriteMessage(13, field_names[1], CommAbnormalTimeout);
      }
      if (hasProcessType) {
        output.WriteMessage(14, field_names[10], ProcessType);
      }
      if (hasCCDelaySampling) {
        output.WriteMessage(15, field_names[0], CCDelaySampling);
      }
      // Unknown fields kept from parsing are written after all fifteen known fields.
      UnknownFields.WriteTo(output);
    }

    /// <summary>
    /// -1 until CalcSerializedSize first runs; after that, both WriteTo and SerializedSize reuse
    /// the stored value.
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
      // Each set field adds 1 tag byte, a varint length and the sub-message's own size. A 5-byte
      // sub-message adds 7. An empty default still adds 2, because presence follows the flag and
      // not the contents.
      if (hasFireTempUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(1, FireTempUpper);
      }
      if (hasFireTempLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(2, FireTempLower);
      }
      if (hasFixErrVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(3, FixErrVoltUpper);
      }
      if (hasFixErrVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(4, FixErrVoltLower);
      }
      if (hasReleaseAirPressureTimeOut) {
        size += pb::CodedOutputStream.ComputeMessageSize(5, ReleaseAirPressureTimeOut);
      }
      if (hasRecordZeroTime) {
        size += pb::CodedOutputStream.ComputeMessageSize(6, RecordZeroTime);
      }
      if (hasFixErrAuxVoltUpper) {
        size += pb::CodedOutputStream.ComputeMessageSize(7, FixErrAuxVoltUpper);
      }
      if (hasFixErrAuxVoltLower) {
        size += pb::CodedOutputStream.ComputeMessageSize(8, FixErrAuxVoltLower);
      }
      if (hasIdleVoltPress) {
        size += pb::CodedOutputStream.ComputeMessageSize(9, IdleVoltPress);
      }
      if (hasFanCtrl) {
        size += pb::CodedOutputStream.ComputeMessageSize(10, FanCtrl);
      }
      if (hasStepSwitchProtWhenFanAbor) {
        size += pb::CodedOutputStream.ComputeMessageSize(11, StepSwitchProtWhenFanAbor);
      }
      if (hasStepSwitchCountTimeWhenRecvXwjData) {
        size += pb::CodedOutputStream.ComputeMessageSize(12, StepSwitchCountTimeWhenRecvXwjData);
      }
      if (hasCommAbnormalTimeout) {
        size += pb::CodedOutputStream.ComputeMessageSize(13, CommAbnormalTimeout);
      }
      if (hasProcessType) {
        size += pb::CodedOutputStream.ComputeMessageSize(14, ProcessType);
      }
      if (hasCCDelaySampling) {
        size += pb::CodedOutputStream.ComputeMessageSize(15, CCDelaySampling);
      }
      // Unknown fields count last, matching their place in WriteTo.
      size += UnknownFields.SerializedSize;
      memoizedSerializedSize = size;
      return size;
    }

    /// <summary>
    /// Each ParseFrom overload merges the input into a fresh Builder and finishes with BuildParsed.
    /// The registry overloads pass it to each ReadMessage and to unknown-field parsing.
    /// </summary>
    public static TPacketGlobalPrt ParseFrom(pb::ByteString data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(pb::ByteString data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(byte[] data) {
      return ((Builder) CreateBuilder().MergeFrom(data)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(byte[] data, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(data, extensionRegistry)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(global::System.IO.Stream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(pb::ICodedInputStream input) {
      return ((Builder) CreateBuilder().MergeFrom(input)).BuildParsed();
    }

    public static TPacketGlobalPrt ParseFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
      return ((Builder) CreateBuilder().MergeFrom(input, extensionRegistry)).BuildParsed();
    }

    /// <summary>
    /// Reads a varint byte count, then one message of that length, so several can follow one
    /// another in a stream.
    /// </summary>
    public static TPacketGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input) {
      return CreateBuilder().MergeDelimitedFrom(input).BuildParsed();
    }

    public static TPacketGlobalPrt ParseDelimitedFrom(global::System.IO.Stream input, pb::ExtensionRegistry extensionRegistry) {
      return CreateBuilder().MergeDelimitedFrom(input, extensionRegistry).BuildParsed();
    }

    /// <summary>
    /// Returns itself. Freezing is done by the Builder's resultIsReadOnly flag, not here.
    /// </summary>
    private TPacketGlobalPrt MakeReadOnly() {
      return this;
    }

    public static Builder CreateBuilder() { return new Builder(); }

    public override Builder ToBuilder() { return CreateBuilder(this); }

    public override Builder CreateBuilderForType() { return new Builder(); }

    public static Builder CreateBuilder(TPacketGlobalPrt prototype) {
      return new Builder(prototype);
    }

    #region Builder
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed partial class Builder : pb::GeneratedBuilder<TPacketGlobalPrt, TPacketGlobalPrt.Builder> {
      protected override Builder ThisBuilder {
        get { return this; }
      }

      /// <summary>
      /// Starts by sharing DefaultInstance; nothing is allocated until the first write.
      /// </summary>
      public Builder() {
        result = DefaultInstance;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// Used by ToBuilder and CreateBuilder(prototype). The prototype is shared, not copied, until
      /// the first write.
      /// </summary>
      internal Builder(TPacketGlobalPrt cloneFrom) {
        result = cloneFrom;
        resultIsReadOnly = true;
      }

      /// <summary>
      /// True while result is DefaultInstance, a prototype or a message already returned by
      /// BuildPartial. Every setter, merge and clear tests it through PrepareBuilder.
      /// </summary>
      private bool resultIsReadOnly;

      private TPacketGlobalPrt result;

      /// <summary>
      /// The copy receives all fifteen fields through the typed MergeFrom. Because the new instance
      /// starts with every flag clear, each set field in the old one is simply stored, not
      /// combined.
      /// </summary>
      private TPacketGlobalPrt PrepareBuilder() {
        if (resultIsReadOnly) {
          TPacketGlobalPrt original = result;
          result = new TPacketGlobalPrt();
          // Cleared before MergeFrom, which calls PrepareBuilder itself; left set, that call would
          // copy again and recurse without end.
          resultIsReadOnly = false;
          MergeFrom(original);
        }
        return result;
      }

      public override bool IsInitialized {
        get { return result.IsInitialized; }
      }

      protected override TPacketGlobalPrt MessageBeingBuilt {
        get { return PrepareBuilder(); }
      }

      /// <summary>
      /// Drops all fifteen fields at once by sharing DefaultInstance again.
      /// </summary>
      public override Builder Clear() {
        result = DefaultInstance;
        resultIsReadOnly = true;
        return this;
      }

      /// <summary>
      /// A shared result is shared by the clone; a result still being changed is copied, so later
      /// writes on one builder never show in the other.
      /// </summary>
      public override Builder Clone() {
        if (resultIsReadOnly) {
          return new Builder(result);
        } else {
          return new Builder().MergeFrom(result);
        }
      }

      public override pbd::MessageDescriptor DescriptorForType {
        get { return global::BTSPLUS.TPacketGlobalPrt.Descriptor; }
      }

      public override TPacketGlobalPrt DefaultInstanceForType {
        get { return TPacketGlobalPrt.DefaultInstance; }
      }

      /// <summary>
      /// Marks result shared before handing it out. The next Set, Merge or Clear on this builder
      /// then copies, leaving the returned message as it was.
      /// </summary>
      public override TPacketGlobalPrt BuildPartial() {
        if (resultIsReadOnly) {
          return result;
        }
        resultIsReadOnly = true;
        return result.MakeReadOnly();
      }

      public override Builder MergeFrom(pb::IMessage other) {
        if (other is TPacketGlobalPrt) {
          return MergeFrom((TPacketGlobalPrt) other);
        } else {
          base.MergeFrom(other);
          return this;
        }
      }

      public override Builder MergeFrom(TPacketGlobalPrt other) {
        // Merging the empty default changes nothing, so this returns before PrepareBuilder can
        // force a copy.
        if (other == TPacketGlobalPrt.DefaultInstance) return this;
        PrepareBuilder();
        // A sub-message set in other is combined with any value already held here through the
        // MergeX methods, not simply swapped in; fields unset in other are left as they are.
        if (other.HasFireTempUpper) {
          MergeFireTempUpper(other.FireTempUpper);
        }
        if (other.HasFireTempLower) {
          MergeFireTempLower(other.FireTempLower);
        }
        if (other.HasFixErrVoltUpper) {
          MergeFixErrVoltUpper(other.FixErrVoltUpper);
        }
        if (other.HasFixErrVoltLower) {
          MergeFixErrVoltLower(other.FixErrVoltLower);
        }
        if (other.HasReleaseAirPressureTimeOut) {
          MergeReleaseAirPressureTimeOut(other.ReleaseAirPressureTimeOut);
        }
        if (other.HasRecordZeroTime) {
          MergeRecordZeroTime(other.RecordZeroTime);
        }
        if (other.HasFixErrAuxVoltUpper) {
          MergeFixErrAuxVoltUpper(other.FixErrAuxVoltUpper);
        }
        if (other.HasFixErrAuxVoltLower) {
          MergeFixErrAuxVoltLower(other.FixErrAuxVoltLower);
        }
        if (other.HasIdleVoltPress) {
          MergeIdleVoltPress(other.IdleVoltPress);
        }
        if (other.HasFanCtrl) {
          MergeFanCtrl(other.FanCtrl);
        }
        if (other.HasStepSwitchProtWhenFanAbor) {
          MergeStepSwitchProtWhenFanAbor(other.StepSwitchProtWhenFanAbor);
        }
        if (other.HasStepSwitchCountTimeWhenRecvXwjData) {
          MergeStepSwitchCountTimeWhenRecvXwjData(other.StepSwitchCountTimeWhenRecvXwjData);
        }
        if (other.HasCommAbnormalTimeout) {
          MergeCommAbnormalTimeout(other.CommAbnormalTimeout);
        }
        if (other.HasProcessType) {
          MergeProcessType(other.ProcessType);
        }
        if (other.HasCCDelaySampling) {
          MergeCCDelaySampling(other.CCDelaySampling);
        }
        // Unknown fields from other are added to the ones held here.
        this.MergeUnknownFields(other.UnknownFields);
        return this;
      }

      public override Builder MergeFrom(pb::ICodedInputStream input) {
        return MergeFrom(input, pb::ExtensionRegistry.Empty);
      }

      /// <summary>
      /// Numeric tags go straight to the switch. A field reported by name is first mapped through
      /// the sorted name table, and a name not in it is kept as an unknown field.
      /// </summary>
      public override Builder MergeFrom(pb::ICodedInputStream input, pb::ExtensionRegistry extensionRegistry) {
        PrepareBuilder();
        pb::UnknownFieldSet.Builder unknownFields = null;
        uint tag;
        string field_name;
        while (input.ReadTag(out tag, out field_name)) {
          if(tag == 0 && field_name != null) {
            int field_ordinal = global::System.Array.BinarySearch(_tPacketGlobalPrtFieldNames, field_name, global::System.StringComparer.Ordinal);
            if(field_ordinal >= 0)
              tag = _tPacketGlobalPrtFieldTags[field_ordinal];
            else {
              if (unknownFields == null) {
                unknownFields = pb::UnknownFieldSet.CreateBuilder(this.UnknownFields);
              }
              ParseUnknownField(input, unknownFields, extensionRegistry, tag, field_name);
              continue;
            }
          }
          // Case labels match by value, so default standing before the field cases does not change
          // which case runs.
          switch (tag) {
            case 0: {
              // A zero tag with no name cannot name a field, so parsing stops with an exception.
              throw pb::InvalidProtocolBufferException.InvalidTag();
            }
            default: {
              // An end-group tag closes this message when it is read as a group inside another;
              // unknown fields collected so far are stored first.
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
            // Tag 10, field 1. The sub-builder is seeded with any value already present, so
            // repeated occurrences of the field merge into one value, as protobuf requires for
            // embedded messages.
            case 10: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFireTempUpper) {
                subBuilder.MergeFrom(FireTempUpper);
              }
              // ReadMessage reads the length prefix and feeds exactly that many bytes to the
              // sub-builder.
              input.ReadMessage(subBuilder, extensionRegistry);
              // Stored through the property setter. The setter's PrepareBuilder does nothing here,
              // since the loop already copied; it sets hasFireTempUpper.
              FireTempUpper = subBuilder.BuildPartial();
              break;
            }
            // Tag 18, field 2: same seed, read and store steps as tag 10.
            case 18: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFireTempLower) {
                subBuilder.MergeFrom(FireTempLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FireTempLower = subBuilder.BuildPartial();
              break;
            }
            case 26: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrVoltUpper) {
                subBuilder.MergeFrom(FixErrVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 34: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrVoltLower) {
                subBuilder.MergeFrom(FixErrVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrVoltLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 42, field 5: same steps, using TReleaseAirPressureTimeOut's own builder, so how
            // its contents merge is settled by that type.
            case 42: {
              global::BTSPLUS.TReleaseAirPressureTimeOut.Builder subBuilder = global::BTSPLUS.TReleaseAirPressureTimeOut.CreateBuilder();
              if (result.hasReleaseAirPressureTimeOut) {
                subBuilder.MergeFrom(ReleaseAirPressureTimeOut);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ReleaseAirPressureTimeOut = subBuilder.BuildPartial();
              break;
            }
            // Tag 50, field 6: first of the UInt32Value cases, handled the same way as the
            // FloatValue ones.
            case 50: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasRecordZeroTime) {
                subBuilder.MergeFrom(RecordZeroTime);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              RecordZeroTime = subBuilder.BuildPartial();
              break;
            }
            case 58: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrAuxVoltUpper) {
                subBuilder.MergeFrom(FixErrAuxVoltUpper);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrAuxVoltUpper = subBuilder.BuildPartial();
              break;
            }
            case 66: {
              global::google.protobuf.FloatValue.Builder subBuilder = global::google.protobuf.FloatValue.CreateBuilder();
              if (result.hasFixErrAuxVoltLower) {
                subBuilder.MergeFrom(FixErrAuxVoltLower);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FixErrAuxVoltLower = subBuilder.BuildPartial();
              break;
            }
            // Tag 74, field 9: merged through TIdleVoltPress's builder.
            case 74: {
              global::BTSPLUS.TIdleVoltPress.Builder subBuilder = global::BTSPLUS.TIdleVoltPress.CreateBuilder();
              if (result.hasIdleVoltPress) {
                subBuilder.MergeFrom(IdleVoltPress);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              IdleVoltPress = subBuilder.BuildPartial();
              break;
            }
            // Tag 82, field 10: merged through TProtoFanCtrl's builder.
            case 82: {
              global::BTSPLUS.TProtoFanCtrl.Builder subBuilder = global::BTSPLUS.TProtoFanCtrl.CreateBuilder();
              if (result.hasFanCtrl) {
                subBuilder.MergeFrom(FanCtrl);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              FanCtrl = subBuilder.BuildPartial();
              break;
            }
            case 90: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepSwitchProtWhenFanAbor) {
                subBuilder.MergeFrom(StepSwitchProtWhenFanAbor);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSwitchProtWhenFanAbor = subBuilder.BuildPartial();
              break;
            }
            case 98: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasStepSwitchCountTimeWhenRecvXwjData) {
                subBuilder.MergeFrom(StepSwitchCountTimeWhenRecvXwjData);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              StepSwitchCountTimeWhenRecvXwjData = subBuilder.BuildPartial();
              break;
            }
            case 106: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCommAbnormalTimeout) {
                subBuilder.MergeFrom(CommAbnormalTimeout);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CommAbnormalTimeout = subBuilder.BuildPartial();
              break;
            }
            case 114: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasProcessType) {
                subBuilder.MergeFrom(ProcessType);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              ProcessType = subBuilder.BuildPartial();
              break;
            }
            // Tag 122, field 15: the last known tag; any higher tag falls to default and is kept
            // as an unknown field.
            case 122: {
              global::google.protobuf.UInt32Value.Builder subBuilder = global::google.protobuf.UInt32Value.CreateBuilder();
              if (result.hasCCDelaySampling) {
                subBuilder.MergeFrom(CCDelaySampling);
              }
              input.ReadMessage(subBuilder, extensionRegistry);
              CCDelaySampling = subBuilder.BuildPartial();
              break;
            }
          }
        }

        // Unknown fields collected anywhere in the loop are stored once the input ends.
        if (unknownFields != null) {
          this.UnknownFields = unknownFields.Build();
        }
        return this;
      }

      /// <summary>
      /// Reads the flag of the instance being built; reads never force a copy.
      /// </summary>
      public bool HasFireTempUpper {
        get { return result.hasFireTempUpper; }
      }

      /// <summary>
      /// Assignment goes through SetFireTempUpper, so assigning null throws and any other value
      /// sets the flag. The getter never returns null.
      /// </summary>
      public global::google.protobuf.FloatValue FireTempUpper {
        get { return result.FireTempUpper; }
        set { SetFireTempUpper(value); }
      }

      /// <summary>
      /// Null is refused before anything changes. The caller's instance is stored as given and the
      /// flag set, even for an empty FloatValue.
      /// </summary>
      public Builder SetFireTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireTempUpper = true;
        result.fireTempUpper_ = value;
        return this;
      }

      /// <summary>
      /// Stores the message builderForValue.Build returns at the time of the call.
      /// </summary>
      public Builder SetFireTempUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireTempUpper = true;
        result.fireTempUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// When a non-default value is already present, the old value and value are combined through
      /// a new FloatValue builder, fields set in value taking over. Otherwise value is stored as
      /// is. The flag ends up set either way.
      /// </summary>
      public Builder MergeFireTempUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        // An unset field or one holding DefaultInstance has nothing worth keeping, so combining is
        // skipped and no empty copy is built.
        if (result.hasFireTempUpper &&
            result.fireTempUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fireTempUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fireTempUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fireTempUpper_ = value;
        }
        result.hasFireTempUpper = true;
        return this;
      }

      /// <summary>
      /// After this, the getter returns FloatValue.DefaultInstance and WriteTo skips field 1.
      /// </summary>
      public Builder ClearFireTempUpper() {
        PrepareBuilder();
        result.hasFireTempUpper = false;
        result.fireTempUpper_ = null;
        return this;
      }

      public bool HasFireTempLower {
        get { return result.hasFireTempLower; }
      }

      public global::google.protobuf.FloatValue FireTempLower {
        get { return result.FireTempLower; }
        set { SetFireTempLower(value); }
      }

      /// <summary>
      /// Same rules as SetFireTempUpper. The stored reference is the caller's own instance.
      /// </summary>
      public Builder SetFireTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFireTempLower = true;
        result.fireTempLower_ = value;
        return this;
      }

      public Builder SetFireTempLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFireTempLower = true;
        result.fireTempLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// For example, with no value yet, merging v stores v itself. With a value already present, a
      /// builder seeded from that value merges v, and its partial build is stored.
      /// </summary>
      public Builder MergeFireTempLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFireTempLower &&
            result.fireTempLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fireTempLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fireTempLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fireTempLower_ = value;
        }
        result.hasFireTempLower = true;
        return this;
      }

      /// <summary>
      /// After this, the getter returns FloatValue.DefaultInstance and WriteTo skips field 2.
      /// </summary>
      public Builder ClearFireTempLower() {
        PrepareBuilder();
        result.hasFireTempLower = false;
        result.fireTempLower_ = null;
        return this;
      }

      public bool HasFixErrVoltUpper {
        get { return result.hasFixErrVoltUpper; }
      }

      public global::google.protobuf.FloatValue FixErrVoltUpper {
        get { return result.FixErrVoltUpper; }
        set { SetFixErrVoltUpper(value); }
      }

      public Builder SetFixErrVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrVoltUpper = true;
        result.fixErrVoltUpper_ = value;
        return this;
      }

      public Builder SetFixErrVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrVoltUpper = true;
        result.fixErrVoltUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// The combined value comes from BuildPartial, so it is stored without a completeness check
      /// on the sub-message.
      /// </summary>
      public Builder MergeFixErrVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrVoltUpper &&
            result.fixErrVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrVoltUpper_ = value;
        }
        result.hasFixErrVoltUpper = true;
        return this;
      }

      public Builder ClearFixErrVoltUpper() {
        PrepareBuilder();
        result.hasFixErrVoltUpper = false;
        result.fixErrVoltUpper_ = null;
        return this;
      }

      public bool HasFixErrVoltLower {
        get { return result.hasFixErrVoltLower; }
      }

      public global::google.protobuf.FloatValue FixErrVoltLower {
        get { return result.FixErrVoltLower; }
        set { SetFixErrVoltLower(value); }
      }

      public Builder SetFixErrVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrVoltLower = true;
        result.fixErrVoltLower_ = value;
        return this;
      }

      public Builder SetFixErrVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrVoltLower = true;
        result.fixErrVoltLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Called from MergeFrom(TPacketGlobalPrt) when other has field 4. Parsing combines
      /// occurrences itself and then calls the setter instead.
      /// </summary>
      public Builder MergeFixErrVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrVoltLower &&
            result.fixErrVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrVoltLower_ = value;
        }
        result.hasFixErrVoltLower = true;
        return this;
      }

      /// <summary>
      /// Nulls the reference and clears the flag, so field 4 no longer counts in size or output.
      /// </summary>
      public Builder ClearFixErrVoltLower() {
        PrepareBuilder();
        result.hasFixErrVoltLower = false;
        result.fixErrVoltLower_ = null;
        return this;
      }

      public bool HasReleaseAirPressureTimeOut {
        get { return result.hasReleaseAirPressureTimeOut; }
      }

      public global::BTSPLUS.TReleaseAirPressureTimeOut ReleaseAirPressureTimeOut {
        get { return result.ReleaseAirPressureTimeOut; }
        set { SetReleaseAirPressureTimeOut(value); }
      }

      /// <summary>
      /// Takes a TReleaseAirPressureTimeOut; the same null check and flag rules apply as for the
      /// wrapper fields.
      /// </summary>
      public Builder SetReleaseAirPressureTimeOut(global::BTSPLUS.TReleaseAirPressureTimeOut value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = true;
        result.releaseAirPressureTimeOut_ = value;
        return this;
      }

      public Builder SetReleaseAirPressureTimeOut(global::BTSPLUS.TReleaseAirPressureTimeOut.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = true;
        result.releaseAirPressureTimeOut_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines through TReleaseAirPressureTimeOut's builder only when a non-default value is
      /// already held. Otherwise value replaces it.
      /// </summary>
      public Builder MergeReleaseAirPressureTimeOut(global::BTSPLUS.TReleaseAirPressureTimeOut value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasReleaseAirPressureTimeOut &&
            result.releaseAirPressureTimeOut_ != global::BTSPLUS.TReleaseAirPressureTimeOut.DefaultInstance) {
            result.releaseAirPressureTimeOut_ = global::BTSPLUS.TReleaseAirPressureTimeOut.CreateBuilder(result.releaseAirPressureTimeOut_).MergeFrom(value).BuildPartial();
        } else {
          result.releaseAirPressureTimeOut_ = value;
        }
        result.hasReleaseAirPressureTimeOut = true;
        return this;
      }

      /// <summary>
      /// Afterwards, the getter returns TReleaseAirPressureTimeOut.DefaultInstance and field 5 is
      /// left out.
      /// </summary>
      public Builder ClearReleaseAirPressureTimeOut() {
        PrepareBuilder();
        result.hasReleaseAirPressureTimeOut = false;
        result.releaseAirPressureTimeOut_ = null;
        return this;
      }

      public bool HasRecordZeroTime {
        get { return result.hasRecordZeroTime; }
      }

      public global::google.protobuf.UInt32Value RecordZeroTime {
        get { return result.RecordZeroTime; }
        set { SetRecordZeroTime(value); }
      }

      /// <summary>
      /// Setting a wrapper, even an empty one, marks field 6 present, so it is written with at
      /// least a tag byte and a length byte.
      /// </summary>
      public Builder SetRecordZeroTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasRecordZeroTime = true;
        result.recordZeroTime_ = value;
        return this;
      }

      public Builder SetRecordZeroTime(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasRecordZeroTime = true;
        result.recordZeroTime_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Only an existing non-default RecordZeroTime is combined with value; an unset field simply
      /// takes value.
      /// </summary>
      public Builder MergeRecordZeroTime(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasRecordZeroTime &&
            result.recordZeroTime_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.recordZeroTime_ = global::google.protobuf.UInt32Value.CreateBuilder(result.recordZeroTime_).MergeFrom(value).BuildPartial();
        } else {
          result.recordZeroTime_ = value;
        }
        result.hasRecordZeroTime = true;
        return this;
      }

      /// <summary>
      /// Clears field 6 back to unset; HasRecordZeroTime reads false afterwards.
      /// </summary>
      public Builder ClearRecordZeroTime() {
        PrepareBuilder();
        result.hasRecordZeroTime = false;
        result.recordZeroTime_ = null;
        return this;
      }

      public bool HasFixErrAuxVoltUpper {
        get { return result.hasFixErrAuxVoltUpper; }
      }

      public global::google.protobuf.FloatValue FixErrAuxVoltUpper {
        get { return result.FixErrAuxVoltUpper; }
        set { SetFixErrAuxVoltUpper(value); }
      }

      /// <summary>
      /// Stores value for field 7 and sets its flag; a null value throws first.
      /// </summary>
      public Builder SetFixErrAuxVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = true;
        result.fixErrAuxVoltUpper_ = value;
        return this;
      }

      public Builder SetFixErrAuxVoltUpper(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = true;
        result.fixErrAuxVoltUpper_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Same combine-or-replace rule for field 7, comparing against FloatValue.DefaultInstance.
      /// </summary>
      public Builder MergeFixErrAuxVoltUpper(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrAuxVoltUpper &&
            result.fixErrAuxVoltUpper_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrAuxVoltUpper_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrAuxVoltUpper_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrAuxVoltUpper_ = value;
        }
        result.hasFixErrAuxVoltUpper = true;
        return this;
      }

      /// <summary>
      /// Field 7 back to unset; the getter falls back to the default instance.
      /// </summary>
      public Builder ClearFixErrAuxVoltUpper() {
        PrepareBuilder();
        result.hasFixErrAuxVoltUpper = false;
        result.fixErrAuxVoltUpper_ = null;
        return this;
      }

      public bool HasFixErrAuxVoltLower {
        get { return result.hasFixErrAuxVoltLower; }
      }

      public global::google.protobuf.FloatValue FixErrAuxVoltLower {
        get { return result.FixErrAuxVoltLower; }
        set { SetFixErrAuxVoltLower(value); }
      }

      /// <summary>
      /// Stores value for field 8; the caller's instance is kept as given.
      /// </summary>
      public Builder SetFixErrAuxVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = true;
        result.fixErrAuxVoltLower_ = value;
        return this;
      }

      public Builder SetFixErrAuxVoltLower(global::google.protobuf.FloatValue.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = true;
        result.fixErrAuxVoltLower_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default field 8 value; otherwise value is stored directly.
      /// </summary>
      public Builder MergeFixErrAuxVoltLower(global::google.protobuf.FloatValue value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFixErrAuxVoltLower &&
            result.fixErrAuxVoltLower_ != global::google.protobuf.FloatValue.DefaultInstance) {
            result.fixErrAuxVoltLower_ = global::google.protobuf.FloatValue.CreateBuilder(result.fixErrAuxVoltLower_).MergeFrom(value).BuildPartial();
        } else {
          result.fixErrAuxVoltLower_ = value;
        }
        result.hasFixErrAuxVoltLower = true;
        return this;
      }

      /// <summary>
      /// Field 8 back to unset.
      /// </summary>
      public Builder ClearFixErrAuxVoltLower() {
        PrepareBuilder();
        result.hasFixErrAuxVoltLower = false;
        result.fixErrAuxVoltLower_ = null;
        return this;
      }

      public bool HasIdleVoltPress {
        get { return result.hasIdleVoltPress; }
      }

      public global::BTSPLUS.TIdleVoltPress IdleVoltPress {
        get { return result.IdleVoltPress; }
        set { SetIdleVoltPress(value); }
      }

      /// <summary>
      /// Takes a TIdleVoltPress for field 9; null throws before any copy is made.
      /// </summary>
      public Builder SetIdleVoltPress(global::BTSPLUS.TIdleVoltPress value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasIdleVoltPress = true;
        result.idleVoltPress_ = value;
        return this;
      }

      public Builder SetIdleVoltPress(global::BTSPLUS.TIdleVoltPress.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasIdleVoltPress = true;
        result.idleVoltPress_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines through TIdleVoltPress's builder only when a non-default value is held.
      /// </summary>
      public Builder MergeIdleVoltPress(global::BTSPLUS.TIdleVoltPress value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasIdleVoltPress &&
            result.idleVoltPress_ != global::BTSPLUS.TIdleVoltPress.DefaultInstance) {
            result.idleVoltPress_ = global::BTSPLUS.TIdleVoltPress.CreateBuilder(result.idleVoltPress_).MergeFrom(value).BuildPartial();
        } else {
          result.idleVoltPress_ = value;
        }
        result.hasIdleVoltPress = true;
        return this;
      }

      /// <summary>
      /// Field 9 back to unset; IdleVoltPress then reads TIdleVoltPress.DefaultInstance.
      /// </summary>
      public Builder ClearIdleVoltPress() {
        PrepareBuilder();
        result.hasIdleVoltPress = false;
        result.idleVoltPress_ = null;
        return this;
      }

      public bool HasFanCtrl {
        get { return result.hasFanCtrl; }
      }

      public global::BTSPLUS.TProtoFanCtrl FanCtrl {
        get { return result.FanCtrl; }
        set { SetFanCtrl(value); }
      }

      /// <summary>
      /// Takes a TProtoFanCtrl for field 10 and sets the flag even for an empty instance.
      /// </summary>
      public Builder SetFanCtrl(global::BTSPLUS.TProtoFanCtrl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasFanCtrl = true;
        result.fanCtrl_ = value;
        return this;
      }

      public Builder SetFanCtrl(global::BTSPLUS.TProtoFanCtrl.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasFanCtrl = true;
        result.fanCtrl_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines through TProtoFanCtrl's builder when a non-default value is held, otherwise
      /// replaces it.
      /// </summary>
      public Builder MergeFanCtrl(global::BTSPLUS.TProtoFanCtrl value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasFanCtrl &&
            result.fanCtrl_ != global::BTSPLUS.TProtoFanCtrl.DefaultInstance) {
            result.fanCtrl_ = global::BTSPLUS.TProtoFanCtrl.CreateBuilder(result.fanCtrl_).MergeFrom(value).BuildPartial();
        } else {
          result.fanCtrl_ = value;
        }
        result.hasFanCtrl = true;
        return this;
      }

      /// <summary>
      /// Field 10 back to unset.
      /// </summary>
      public Builder ClearFanCtrl() {
        PrepareBuilder();
        result.hasFanCtrl = false;
        result.fanCtrl_ = null;
        return this;
      }

      public bool HasStepSwitchProtWhenFanAbor {
        get { return result.hasStepSwitchProtWhenFanAbor; }
      }

      public global::google.protobuf.UInt32Value StepSwitchProtWhenFanAbor {
        get { return result.StepSwitchProtWhenFanAbor; }
        set { SetStepSwitchProtWhenFanAbor(value); }
      }

      /// <summary>
      /// Stores a UInt32Value for field 11; the flag is set whatever the wrapper holds.
      /// </summary>
      public Builder SetStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = true;
        result.stepSwitchProtWhenFanAbor_ = value;
        return this;
      }

      public Builder SetStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = true;
        result.stepSwitchProtWhenFanAbor_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combine-or-replace for field 11, the same rule as the other wrapper fields.
      /// </summary>
      public Builder MergeStepSwitchProtWhenFanAbor(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSwitchProtWhenFanAbor &&
            result.stepSwitchProtWhenFanAbor_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepSwitchProtWhenFanAbor_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepSwitchProtWhenFanAbor_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSwitchProtWhenFanAbor_ = value;
        }
        result.hasStepSwitchProtWhenFanAbor = true;
        return this;
      }

      /// <summary>
      /// Field 11 back to unset.
      /// </summary>
      public Builder ClearStepSwitchProtWhenFanAbor() {
        PrepareBuilder();
        result.hasStepSwitchProtWhenFanAbor = false;
        result.stepSwitchProtWhenFanAbor_ = null;
        return this;
      }

      public bool HasStepSwitchCountTimeWhenRecvXwjData {
        get { return result.hasStepSwitchCountTimeWhenRecvXwjData; }
      }

      public global::google.protobuf.UInt32Value StepSwitchCountTimeWhenRecvXwjData {
        get { return result.StepSwitchCountTimeWhenRecvXwjData; }
        set { SetStepSwitchCountTimeWhenRecvXwjData(value); }
      }

      /// <summary>
      /// Stores a UInt32Value for field 12 and sets its flag.
      /// </summary>
      public Builder SetStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        result.stepSwitchCountTimeWhenRecvXwjData_ = value;
        return this;
      }

      public Builder SetStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        result.stepSwitchCountTimeWhenRecvXwjData_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combines with an existing non-default field 12 value, otherwise stores value.
      /// </summary>
      public Builder MergeStepSwitchCountTimeWhenRecvXwjData(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasStepSwitchCountTimeWhenRecvXwjData &&
            result.stepSwitchCountTimeWhenRecvXwjData_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.stepSwitchCountTimeWhenRecvXwjData_ = global::google.protobuf.UInt32Value.CreateBuilder(result.stepSwitchCountTimeWhenRecvXwjData_).MergeFrom(value).BuildPartial();
        } else {
          result.stepSwitchCountTimeWhenRecvXwjData_ = value;
        }
        result.hasStepSwitchCountTimeWhenRecvXwjData = true;
        return this;
      }

      /// <summary>
      /// Field 12 back to unset.
      /// </summary>
      public Builder ClearStepSwitchCountTimeWhenRecvXwjData() {
        PrepareBuilder();
        result.hasStepSwitchCountTimeWhenRecvXwjData = false;
        result.stepSwitchCountTimeWhenRecvXwjData_ = null;
        return this;
      }

      public bool HasCommAbnormalTimeout {
        get { return result.hasCommAbnormalTimeout; }
      }

      public global::google.protobuf.UInt32Value CommAbnormalTimeout {
        get { return result.CommAbnormalTimeout; }
        set { SetCommAbnormalTimeout(value); }
      }

      /// <summary>
      /// Stores a UInt32Value for field 13 and sets its flag.
      /// </summary>
      public Builder SetCommAbnormalTimeout(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCommAbnormalTimeout = true;
        result.commAbnormalTimeout_ = value;
        return this;
      }

      public Builder SetCommAbnormalTimeout(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCommAbnormalTimeout = true;
        result.commAbnormalTimeout_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combine-or-replace for field 13.
      /// </summary>
      public Builder MergeCommAbnormalTimeout(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCommAbnormalTimeout &&
            result.commAbnormalTimeout_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.commAbnormalTimeout_ = global::google.protobuf.UInt32Value.CreateBuilder(result.commAbnormalTimeout_).MergeFrom(value).BuildPartial();
        } else {
          result.commAbnormalTimeout_ = value;
        }
        result.hasCommAbnormalTimeout = true;
        return this;
      }

      /// <summary>
      /// Field 13 back to unset.
      /// </summary>
      public Builder ClearCommAbnormalTimeout() {
        PrepareBuilder();
        result.hasCommAbnormalTimeout = false;
        result.commAbnormalTimeout_ = null;
        return this;
      }

      public bool HasProcessType {
        get { return result.hasProcessType; }
      }

      public global::google.protobuf.UInt32Value ProcessType {
        get { return result.ProcessType; }
        set { SetProcessType(value); }
      }

      /// <summary>
      /// Stores a UInt32Value for field 14 and sets its flag.
      /// </summary>
      public Builder SetProcessType(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = value;
        return this;
      }

      public Builder SetProcessType(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasProcessType = true;
        result.processType_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combine-or-replace for field 14.
      /// </summary>
      public Builder MergeProcessType(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasProcessType &&
            result.processType_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.processType_ = global::google.protobuf.UInt32Value.CreateBuilder(result.processType_).MergeFrom(value).BuildPartial();
        } else {
          result.processType_ = value;
        }
        result.hasProcessType = true;
        return this;
      }

      /// <summary>
      /// Field 14 back to unset.
      /// </summary>
      public Builder ClearProcessType() {
        PrepareBuilder();
        result.hasProcessType = false;
        result.processType_ = null;
        return this;
      }

      public bool HasCCDelaySampling {
        get { return result.hasCCDelaySampling; }
      }

      public global::google.protobuf.UInt32Value CCDelaySampling {
        get { return result.CCDelaySampling; }
        set { SetCCDelaySampling(value); }
      }

      /// <summary>
      /// Stores a UInt32Value for field 15, the last field WriteTo emits before unknown fields.
      /// </summary>
      public Builder SetCCDelaySampling(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        result.hasCCDelaySampling = true;
        result.cCDelaySampling_ = value;
        return this;
      }

      public Builder SetCCDelaySampling(global::google.protobuf.UInt32Value.Builder builderForValue) {
        pb::ThrowHelper.ThrowIfNull(builderForValue, "builderForValue");
        PrepareBuilder();
        result.hasCCDelaySampling = true;
        result.cCDelaySampling_ = builderForValue.Build();
        return this;
      }

      /// <summary>
      /// Combine-or-replace for field 15, the same rule as every other field here.
      /// </summary>
      public Builder MergeCCDelaySampling(global::google.protobuf.UInt32Value value) {
        pb::ThrowHelper.ThrowIfNull(value, "value");
        PrepareBuilder();
        if (result.hasCCDelaySampling &&
            result.cCDelaySampling_ != global::google.protobuf.UInt32Value.DefaultInstance) {
            result.cCDelaySampling_ = global::google.protobuf.UInt32Value.CreateBuilder(result.cCDelaySampling_).MergeFrom(value).BuildPartial();
        } else {
          result.cCDelaySampling_ = value;
        }
        result.hasCCDelaySampling = true;
        return this;
      }

      /// <summary>
      /// Field 15 back to unset. Like every Clear, it first calls PrepareBuilder, so a message
      /// already built keeps its value.
      /// </summary>
      public Builder ClearCCDelaySampling() {
        PrepareBuilder();
        result.hasCCDelaySampling = false;
        result.cCDelaySampling_ = null;
        return this;
      }
    }
    #endregion
  }

  #endregion
}

#endregion Designer generated code
